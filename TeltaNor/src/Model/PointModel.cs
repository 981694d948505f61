/*
 * Holds one inspection point chosen from a list of point keys. It loads the point's route row, its
 * ascendant hierarchy, a data form picked by form type and its reading note, and writes the
 * progress state, alarm status, user and time back in one transaction. The move methods step an
 * index through PointPKs and reload, and a barcode search can replace the whole list. Skip,
 * resume, complete, reset and the edit methods change CollectionState and its pre-skip copies,
 * mark IsDirty and reset the barcode search's rescan flag. PreDefinedNoteModel reads the
 * predefined note rows sorted by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public class PointModel
    {
        /// <summary>
        /// 点検進捗
        /// </summary>
        public short CollectionState { get; set; } = ObjDefUtility.CollectionStateNotDone;
        /// <summary>
        /// Progress state from before the point was skipped, so Resume can restore it; DoSave
        /// writes it to the route row as nPreSkippedState.
        /// </summary>
        public short PreSkippedCollectionState { get; set; } = ObjDefUtility.CollectionStateNotDone;
        /// <summary>
        /// State meant for display; it follows CollectionState on Skip, SkipAll, DoLoad and a
        /// successful Complete, but UpdateCollectionState and Reset change only CollectionState, so
        /// the two can differ while edits are unsaved.
        /// </summary>
        public short DisplayCollectionState { get; set; } = ObjDefUtility.CollectionStateNotDone;
        /// <summary>
        /// Display counterpart of PreSkippedCollectionState; DoSave does not write it, and DoLoad
        /// rebuilds it from the stored pre-skip state.
        /// </summary>
        public short PreSkippedDisplayCollectionState { get; set; } = ObjDefUtility.CollectionStateNotDone;

        /// <summary>
        /// 親オブジェクト階層情報
        /// </summary>
        public string Hier { get; set; } = string.Empty;

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// 説明
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// 親オブジェクト文字列
        /// </summary>
        public string Ascendants { get; private set; } = string.Empty;

        /// <summary>
        /// バリデーションエラー文字列
        /// </summary>
        public string ValidationError { get; private set; } = string.Empty;

        /// <summary>
        /// 点検ノート識別子
        /// </summary>
        public Guid ReadingNotePK { get; set; } = Guid.Empty;

        #region 読み取り対象ポイント

        /// <summary>
        /// Backing list for PointPKs; Init assigns the caller's list itself rather than a copy, so
        /// later changes to that list show up here.
        /// </summary>
        protected List<Guid> m_oListPointPK = new List<Guid>();

        /// <summary>
        /// 点検点PK
        /// </summary>
        public Guid PointPK { get; set; } = Guid.Empty;

        /// <summary>
        /// 点検点一覧内インデックス
        /// </summary>
        public int PointIndex { get; set; } = -1;
        #endregion

        #region 点検対象ポイントリスト
        /// <summary>
        /// 移動対象ポイント一覧
        /// </summary>
        public List<Guid> PointPKs { get { return m_oListPointPK; } set { m_oListPointPK = value; } }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointModel()
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oListPointPK"></param>
        /// <param name="gPointPK"></param>
        public PointModel(List<Guid> oListPointPK, Guid gPointPK)
        {
            Init(oListPointPK, gPointPK);
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oBarcodeSearch"></param>
        public PointModel(BarcodeSearchModel oBarcodeSearch)
        {
            BarcodeSearch = oBarcodeSearch;
            // BarcodeSearch must be set before Init, which reads its point list and first
            // acceptable point; nothing comes from the database until Load or a move is called.
            Init(BarcodeSearch.Points, BarcodeSearch.FirstAcceptablePoint);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oListPointPK"></param>
        /// <param name="gPointPK"></param>
        public void Init(List<Guid> oListPointPK, Guid gPointPK)
        {
            // Clear leaves DataForm, WorkTarget, Hier and ReadingNote alone; they keep the old
            // point's values until the next Load.
            Clear();
            PointPKs = oListPointPK;
            PointPK = gPointPK;
            // IndexOf gives -1 when the key is not in the list, which disables MoveNext and
            // MovePrev while MoveFirst and MoveLast stay usable for a non-empty list. Example:
            // list [A, B, C] with key B gives index 1.
            PointIndex = PointPKs.IndexOf(PointPK);
        }
        /// <summary>
        /// 表示内容のクリア
        /// </summary>
        public void Clear()
        {
            ID = string.Empty;
            Description = string.Empty;
            CollectionState = ObjDefUtility.CollectionStateNotDone;
            // FormID is set again from the route row by DoLoad, and LoadDataForm picks the data
            // form class from it.
            FormID = 0;
        }

        #region データフォームモデル
        protected PointDataFormBaseModel m_oDataForm;
        /// <summary>
        /// データフォームモデル
        /// </summary>
        public PointDataFormBaseModel DataForm { get { return m_oDataForm; } set { m_oDataForm = value; } }
        #endregion

        /// <summary>
        /// 識別子検索情報
        /// </summary>
        public BarcodeSearchModel BarcodeSearch { get; set; }

        #region 警報ステータスのシンボル
        /// <summary>
        /// Derived on every read from the data form; with no data form it is the undetermined
        /// status. DoSave stores this value in the route row.
        /// </summary>
        public Guid AlarmStatus
        {
            get
            {
                Guid id = ObjDefUtility.StatusUndetermined;
                if (null != DataForm)
                {
                    id = DataForm.GetAlarmStatus();
                }
                return id;
            }
        }

        /// <summary>
        /// Each of these flags reads AlarmStatus again, so each call asks the data form anew.
        /// </summary>
        public bool IsAlarmStatusNone
        {
            get { return ObjDefUtility.IsStatusNone(AlarmStatus); }
        }

        public bool IsAlarmStatusUndetermined
        {
            get { return ObjDefUtility.IsStatusUndetermined(AlarmStatus); }
        }

        public bool IsAlarmStatusNormal
        {
            get { return ObjDefUtility.IsStatusNormal(AlarmStatus); }
        }

        public bool IsAlarmStatusCaution
        {
            get { return ObjDefUtility.IsStatusCaution(AlarmStatus); }
        }

        public bool IsAlarmStatusCritical
        {
            get { return ObjDefUtility.IsStatusCritical(AlarmStatus); }
        }

        public bool IsAlarmStatusAttention
        {
            get { return ObjDefUtility.IsStatusAttention(AlarmStatus); }
        }
        #endregion

        #region 点検進捗ステータスに関わるシンボル
        /// <summary>
        /// Set by edits and state changes, and cleared only by a successful Save or a successful
        /// SkipAll; Reset sets it even when nothing changed.
        /// </summary>
        public bool IsDirty { get; set; }

        public bool IsCollectionStateNotDone
        {
            get { return ObjDefUtility.IsCollectionStateNotDone(CollectionState); }
        }

        public bool IsCollectionStateCompleted
        {
            get { return ObjDefUtility.IsCollectionStateCompleted(CollectionState); }
        }

        public bool IsCollectionStateSkipped
        {
            get { return ObjDefUtility.IsCollectionStateSkipped(CollectionState); }
        }

        public bool IsCollectionStateIncompleted
        {
            get { return ObjDefUtility.IsCollectionStateIncompleted(CollectionState); }
        }

        /// <summary>
        /// Marks the point as being worked on: any state other than incomplete or skipped,
        /// completed included, becomes incomplete, while a skipped point stays skipped.
        /// DisplayCollectionState is left as it is, and nothing is saved.
        /// </summary>
        public virtual void UpdateCollectionState()
        {
            if ((!IsCollectionStateIncompleted) && (!IsCollectionStateSkipped))
            {
                CollectionState = ObjDefUtility.CollectionStateIncompleted;
            }
            if (!IsDirty)
            {
                IsDirty = true;
            }
            // The barcode search's rescan flag is reset after each change to the point; the other
            // state-changing methods below do the same.
            if (null != BarcodeSearch) { BarcodeSearch.ResetCanRescan(); }
        }
        #endregion

        #region EntryCheck
        /// <summary>
        /// Set by DoLoad to the last ascendant whose object type counts as a work target, or null
        /// when none does.
        /// </summary>
        public tblRouteModel WorkTarget { get; private set; }
        public bool HasWorkTarget()
        {
            return (null != WorkTarget);
        }
        #endregion

        #region チェック内容
        /// <summary>
        /// フォームID
        /// </summary>
        public int FormID { get; set; }

        /// <summary>
        /// 日付
        /// </summary>
        public DateTime? Current { get; set; }

        /// <summary>
        /// ユーザ
        /// </summary>
        public string User { get; set; }
        #endregion

        /// <summary>
        /// With bUseDefaults false this is a full reset: progress goes back to not done and the
        /// reading note and external document are cleared. With true, only the data form is reset
        /// to its defaults and progress and note stay. Nothing is saved; IsDirty is set so a later
        /// Save writes the result.
        /// </summary>
        public virtual void Reset(bool bUseDefaults = false)
        {
            if (!bUseDefaults)
            {
                CollectionState = ObjDefUtility.CollectionStateNotDone;
            }
            if (null != DataForm) { DataForm.Reset(bUseDefaults); }
            if (!bUseDefaults)
            {
                ResetReadingNote();
                // ResetExternalDocument checks DataForm for null, like the DataForm call above.
                ResetExternalDocument();
            }
            IsDirty = true;
            if (null != BarcodeSearch) { BarcodeSearch.ResetCanRescan(); }
        }

        /// <summary>
        /// The states are saved only on the first skip, so skipping an already skipped point keeps
        /// the first pre-skip values for Resume. User and time are updated on every call, and
        /// nothing is written to the database here.
        /// </summary>
        public virtual void Skip()
        {
            if (!IsCollectionStateSkipped)
            {
                PreSkippedCollectionState = CollectionState;
                PreSkippedDisplayCollectionState = DisplayCollectionState;
                CollectionState = ObjDefUtility.CollectionStateSkipped;
                DisplayCollectionState = CollectionState;
            }

            // The user comes from the running application's current user, or is empty when no user
            // is set.
            User = ((App)App.Current).User == null ? string.Empty : ((App)App.Current).User.CollectedBy;
            Current = DateTime.Now;
            IsDirty = true;
            if (null != BarcodeSearch) { BarcodeSearch.ResetCanRescan(); }
        }

        /// <summary>
        /// Skips in the database first through RouteHierModel.SkipAllForPoint with this point's
        /// Hier and the optional note; the in-memory state changes only when that call returns
        /// true.
        /// </summary>
        public virtual bool SkipAll(DBConnection oDBConnection, string strNote = null)
        {
            bool bRes = RouteHierModel.SkipAllForPoint(oDBConnection, this.Hier, strNote);
            if (bRes)
            {
                if (!IsCollectionStateSkipped)
                {
                    PreSkippedCollectionState = CollectionState;
                    PreSkippedDisplayCollectionState = DisplayCollectionState;
                    CollectionState = ObjDefUtility.CollectionStateSkipped;
                    DisplayCollectionState = CollectionState;
                }
                // IsDirty is cleared because SkipAllForPoint has already written the skip, so no
                // Save is needed for it.
                IsDirty = false;
                if (null != BarcodeSearch) { BarcodeSearch.ResetCanRescan(); }
            }
            return bRes;
        }

        public virtual void Resume()
        {
            if (IsCollectionStateSkipped)
            {
                // Restores the states saved by Skip, SkipAll or Load. After a Load, the display
                // state comes back as the stored pre-skip state and not a separately stored one.
                CollectionState = PreSkippedCollectionState;
                DisplayCollectionState = PreSkippedDisplayCollectionState;
                Current = DateTime.Now;
                IsDirty = true;
                if (null != BarcodeSearch) { BarcodeSearch.ResetCanRescan(); }
            }
        }

        /// <summary>
        /// Sets the completed state and saves at once; if Save fails the old state is put back so
        /// memory matches the database. A point that is already completed returns true without
        /// saving.
        /// </summary>
        public virtual bool Complete(DBConnection oDBConnection)
        {
            bool bRes = true;
            if (!IsCollectionStateCompleted)
            {
                short nCollectionState = CollectionState;
                CollectionState = ObjDefUtility.CollectionStateCompleted;
                bRes = Save(oDBConnection);
                if (bRes)
                {
                    // The display states follow the completed state only after the save succeeded;
                    // PreSkippedCollectionState keeps its old value.
                    DisplayCollectionState = CollectionState;
                    PreSkippedDisplayCollectionState = CollectionState;
                }
                else
                {
                    CollectionState = nCollectionState;
                }
            }
            return bRes;
        }

        #region ポイント移動
        /// <summary>
        /// Moves one step forward and loads that point. If the load fails or throws, the index is
        /// put back, the previous point is loaded again and false is returned; the reload's own
        /// result is ignored. Example: index 2 of 5, loading index 3 fails, so the index returns to
        /// 2 and point 2 is reloaded.
        /// </summary>
        public bool MoveNext(DBConnection oDBConnection)
        {
            bool bRes = false;
            if (CanMoveNext())
            {
                // Postfix increment: nPointIndex keeps the old index for the rollback while
                // PointIndex already points at the next point.
                int nPointIndex = PointIndex++;
                try
                {
                    bRes = DoMove(oDBConnection);
                }
                catch (Exception e)
                {
                    bRes = false;
                    App.Logger.LogException(e);
                }
                if (!bRes)
                {
                    PointIndex = nPointIndex;
                    DoMove(oDBConnection);
                }
            }
            return bRes;
        }
        public bool MovePrev(DBConnection oDBConnection)
        {
            bool bRes = false;
            if (CanMovePrev())
            {
                // Postfix decrement: nPointIndex keeps the old index for the rollback, as in
                // MoveNext.
                int nPointIndex = PointIndex--;
                try
                {
                    bRes = DoMove(oDBConnection);
                }
                catch (Exception e)
                {
                    bRes = false;
                    App.Logger.LogException(e);
                }
                if (!bRes)
                {
                    PointIndex = nPointIndex;
                    DoMove(oDBConnection);
                }
            }
            return bRes;
        }
        /// <summary>
        /// Unlike MoveNext and MovePrev, MoveFirst and MoveLast do not roll back; after a failed
        /// load PointIndex and PointPK stay on the new point.
        /// </summary>
        public bool MoveFirst(DBConnection oDBConnection)
        {
            bool bRes = false;
            if (CanMoveFirst())
            {
                PointIndex = 0;
                bRes = DoMove(oDBConnection);
            }
            return bRes;
        }
        public bool MoveLast(DBConnection oDBConnection)
        {
            bool bRes = false;
            if (CanMoveLast())
            {
                PointIndex = PointPKs.Count - 1;
                bRes = DoMove(oDBConnection);
            }
            return bRes;
        }
        /// <summary>
        /// Takes PointPK from PointIndex and loads it; callers must keep PointIndex inside
        /// PointPKs, which the CanMove checks do before each call.
        /// </summary>
        private bool DoMove(DBConnection oDBConnection)
        {
            if (null != BarcodeSearch) { BarcodeSearch.ResetCanRescan(); }
            PointPK = PointPKs[PointIndex];
            return this.Load(oDBConnection);
        }
        #endregion

        #region 遷移可否
        /// <summary>
        /// True only for a valid index before the last one; with index -1 both next and previous
        /// are false, and a one-point list allows neither.
        /// </summary>
        private bool CanMoveNext()
        {
            return ((0 <= PointIndex) && (PointIndex < (PointPKs.Count - 1)));
        }
        private bool CanMovePrev()
        {
            // 0 < PointIndex already implies 0 <= PointIndex, so this is true for index 1 and
            // above.
            return ((0 <= PointIndex) && (0 < PointIndex));
        }
        private bool CanMoveFirst()
        {
            return 0 < PointPKs.Count;
        }
        private bool CanMoveLast()
        {
            return 0 < PointPKs.Count;
        }
        /// <summary>
        /// Read-only views of the checks, for callers deciding whether a step forward or back is
        /// possible.
        /// </summary>
        public bool IsEnabledMoveNext { get => CanMoveNext(); }
        public bool IsEnabledMovePrev { get => CanMovePrev(); }
        #endregion

        #region 識別子検索
        /// <summary>
        /// Switches to the search result's points and loads the first acceptable one; an invalid
        /// search leaves the model unchanged and returns false. Exceptions are logged and reported
        /// as false.
        /// </summary>
        public bool SearchBarcode(DBConnection oDBConnection, BarcodeSearchModel oSearch)
        {
            bool bRes = false;
            try
            {
                if (oSearch.IsValid)
                {
                    BarcodeSearch = oSearch;
                    Init(oSearch.Points, oSearch.FirstAcceptablePoint);
                    bRes = this.Load(oDBConnection);
                }
            }
            catch (Exception e)
            {
                bRes = false;
                App.Logger.LogException(e);
            }
            return bRes;
        }
        #endregion

        /// <summary>
        /// Wraps DoLoad so any exception, the RowNotInTableException for a missing row included, is
        /// logged and reported as false.
        /// </summary>
        public virtual bool Load(DBConnection oDBConnection)
        {
            bool bRes = false;
            try
            {
                bRes = DoLoad(oDBConnection);
            }
            catch (Exception e)
            {
                bRes = false;
                App.Logger.LogException(e);
            }
            return bRes;
        }

        /// <summary>
        /// Loads only with an open connection and a non-empty PointPK; otherwise it returns false
        /// and changes nothing.
        /// </summary>
        protected bool DoLoad(DBConnection oDBConnection)
        {
            bool bRes = false;

            if ((null != oDBConnection) && oDBConnection.IsOpen() && (Guid.Empty != PointPK))
            {
                tblRouteModel oPointModel = new RecRoute(oDBConnection).GetItem(PointPK);
                // The row is checked by key; a row with another key means the point was not found,
                // and Load turns the exception into false.
                if (oPointModel.gPK != PointPK)
                {
                    throw new RowNotInTableException();
                }

                Hier = oPointModel.szHier;
                ID = oPointModel.szID;
                Description = oPointModel.szDescription;
                // Null columns become not done for both progress states and 0 for FormID.
                CollectionState = oPointModel.nCollectionState ?? ObjDefUtility.CollectionStateNotDone;
                PreSkippedCollectionState = oPointModel.nPreSkippedState ?? ObjDefUtility.CollectionStateNotDone;
                // The display state starts as the stored progress state and the pre-skip display
                // state as the stored pre-skip state; neither is read back separately.
                DisplayCollectionState = CollectionState;
                PreSkippedDisplayCollectionState = PreSkippedCollectionState;
                FormID = oPointModel.iFormID ?? 0;
                Current = oPointModel.dtCurrent;
                User = oPointModel.szUser;
                Ascendants = string.Empty;
                WorkTarget = null;
                // Builds Ascendants with one line per ascendant, "object name: ID", joined by the
                // platform newline; WorkTarget is picked in the same pass.
                foreach (tblRouteModel oHierModel in RouteHierModel.GetAscendantObjects(oDBConnection, oPointModel.szHier))
                {
                    string strAscendant = ObjDefUtility.GetObjectName(oHierModel.gObjType) + ": " + oHierModel.szID;
                    // The ": " makes each text non-empty, so every ascendant is added.
                    if (!string.IsNullOrEmpty(strAscendant))
                    {
                        if (!string.IsNullOrEmpty(Ascendants))
                        {
                            Ascendants += System.Environment.NewLine;
                        }
                        Ascendants += strAscendant;
                    }
                    if (ObjDefUtility.IsObjectWorkTarget(oHierModel.gObjType))
                    {
                        WorkTarget = oHierModel;
                    }
                }
                // The reading note is loaded only after the data form loads, and the point is then
                // recorded as current through SetCurrentPoint; the result is false if any step
                // fails.
                bRes = LoadDataForm(oDBConnection) && LoadReadingNote(oDBConnection);
                if (bRes)
                {
                    bRes = RouteHierModel.SetCurrentPoint(oDBConnection, PointPK);
                }
            }
            return bRes;
        }

        /// <summary>
        /// Drops the old data form and builds one for FormID: meter, usage and thermo have their
        /// own classes, both vibe types share one class that is told the type, and any other value
        /// gets the base form with its type. The new form then loads its own data.
        /// </summary>
        protected virtual bool LoadDataForm(DBConnection oDBConnection)
        {
            bool bRes = false;
            if (null != DataForm)
            {
                DataForm = null;
            }
            switch (FormID)
            {
                case (int)PointDataDefs.EnumFormType.eMeterValue:
                    DataForm = new PointDataFormMeterModel(this);
                    break;
                case (int)PointDataDefs.EnumFormType.eUsageValue:
                    DataForm = new PointDataFormUsageModel(this);
                    break;
                case (int)PointDataDefs.EnumFormType.eRaytek:
                    DataForm = new PointDataFormThermoModel(this);
                    break;
                case (int)PointDataDefs.EnumFormType.eVibePen:
                    DataForm = new PointDataFormVibeModel(this, (PointDataDefs.EnumFormType)FormID);
                    break;
                case (int)PointDataDefs.EnumFormType.eVibeUSB:
                    DataForm = new PointDataFormVibeModel(this, (PointDataDefs.EnumFormType)FormID);
                    break;
                default:
                    DataForm = new PointDataFormBaseModel(this, (PointDataDefs.EnumFormType)FormID);
                    break;
            }
            bRes = true;
            if (null != DataForm)
            {
                bRes = DataForm.Load(oDBConnection);
            }
            return bRes;
        }

        /// <summary>
        /// Runs DoSave inside a transaction from BeginSafeTransaction, committing and clearing
        /// IsDirty only when every part succeeds; otherwise the transaction is disposed without
        /// Commit. ValidationError starts empty on each call, and exceptions are logged and
        /// reported as false.
        /// </summary>
        public virtual bool Save(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bRes = false;
            try
            {
                ResetValidationError();
                if ((null != oDBConnection) && oDBConnection.IsOpen())
                {
                    using (DBTransaction oTransaction = oDBConnection.BeginSafeTransaction())
                    {
                        bRes = this.DoSave(oDBConnection, bValidate);
                        if (bRes)
                        {
                            oTransaction.Commit();
                            IsDirty = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                App.Logger.LogException(e);
            }
            return bRes;
        }

        /// <summary>
        /// Writes the route row's progress states, alarm status, time and user, then the data form
        /// and the reading note; &amp;&amp; stops at the first failure, so later parts are not
        /// written.
        /// </summary>
        protected bool DoSave(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bRes = false;

            if ((null != oDBConnection) && oDBConnection.IsOpen() && (Guid.Empty != PointPK))
            {
                RecRoute oRec = new RecRoute(oDBConnection);
                tblRouteModel oModel = oRec.GetItem(PointPK);
                if (oModel.gPK != PointPK)
                {
                    throw new RowNotInTableException();
                }

                oModel.nCollectionState = CollectionState;
                oModel.nPreSkippedState = PreSkippedCollectionState;
                oModel.gAlarmStatus = this.AlarmStatus;
                oModel.dtCurrent = Current;
                oModel.szUser = User;
                bRes = oRec.UpdateItem(oModel)
                    && this.SaveDataForm(oDBConnection, bValidate)
                    && this.SaveReadingNote(oDBConnection);
            }
            return bRes;
        }

        /// <summary>
        /// With no data form there is nothing to save and the result is true; bValidate is passed
        /// on to the form.
        /// </summary>
        protected virtual bool SaveDataForm(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bRes = true;
            if (null != DataForm)
            {
                bRes = DataForm.Save(oDBConnection, bValidate);
            }
            return bRes;
        }

        #region バリデーション
        /// <summary>
        /// Appends a non-empty message, separated from earlier ones by a newline; empty messages
        /// are ignored. Example: "A" then "B" gives "A\nB".
        /// </summary>
        public void AddValidationError(string strError)
        {
            if (strError.Length > 0)
            {
                if (ValidationError.Length > 0)
                {
                    ValidationError += "\n";
                }
                ValidationError += strError;
            }
        }
        public void ResetValidationError()
        {
            ValidationError = string.Empty;
        }
        #endregion

        #region 点検画像
        /// <summary>
        /// This and the image members below go straight to DataForm and need a loaded data form.
        /// </summary>
        public bool LoadReadingImage(DBConnection oDBConnection)
        {
            return DataForm.LoadReadingImage(oDBConnection);
        }

        /// <summary>
        /// When the form accepts the image and bUpdateCollectionState is set, the point is marked
        /// in progress with the current time; nothing is saved here.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SetReadingImage(Plugin.Media.Abstractions.MediaFile imagestream, bool bUpdateCollectionState)
        {
            bool bRes = await DataForm.SetReadingImage(imagestream).ConfigureAwait(false);
            if (bRes && bUpdateCollectionState)
            {
                UpdateCollectionState();
                Current = DateTime.Now;
            }
            return bRes;
        }

        /// <summary>
        /// On success the point is always marked in progress with the current time; nothing is
        /// saved here.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SetEditedReadingImage(System.IO.Stream imagestream)
        {
            bool bRes = await DataForm.SetEditedReadingImage(imagestream).ConfigureAwait(false);
            if (bRes)
            {
                UpdateCollectionState();
                Current = DateTime.Now;
            }
            return bRes;
        }

        public string ReadingImageName
        {
            get { return DataForm.ReadingImageName; }
            set { DataForm.ReadingImageName = value; }
        }

        public byte[] ReadingImage 
        {
            get { return DataForm.ReadingImage; }
            set { DataForm.ReadingImage = value; }
        }
        #endregion

        #region 点検ノート
        public string ReadingNote { get; private set; }
        /// <summary>
        /// Clears the note first, then reads the rows for this point; if several match, the last
        /// one read wins. Returns true with a null note when no row exists, and false only without
        /// an open connection.
        /// </summary>
        public bool LoadReadingNote(DBConnection oDBConnection)
        {
            bool bRes = false;
            ReadingNotePK = Guid.Empty;
            ReadingNote = null;
            if ((null != oDBConnection) && oDBConnection.IsOpen())
            {
                foreach (tblReadingNoteModel oModel in new RecReadingNote(oDBConnection).GetItems(" WHERE gRoute = $0", PointPK.ToString()))
                {
                    ReadingNotePK = oModel.gPK;
                    ReadingNote = oModel.szNote;
                }
                bRes = true;
            }
            return bRes;
        }
        /// <summary>
        /// Keeps the stored note in step with ReadingNote: an empty note deletes a known row or
        /// does nothing; a non-empty note adds a row under a new key when none is known, and
        /// otherwise updates the row, or adds it again under the known key if it is gone.
        /// </summary>
        public bool SaveReadingNote(DBConnection oDBConnection)
        {
            bool bRes = false;
            if ((null != oDBConnection) && oDBConnection.IsOpen())
            {
                RecReadingNote oRec = new RecReadingNote(oDBConnection);
                if (string.IsNullOrEmpty(ReadingNote))
                {
                    if (Guid.Empty != ReadingNotePK)
                    {
                        tblReadingNoteModel oModel = new tblReadingNoteModel() { gPK = this.ReadingNotePK };
                        bRes = oRec.DeleteItem(oModel);
                    }
                    else
                    {
                        bRes = true;
                    }
                }
                else
                {
                    tblReadingNoteModel oModel = new tblReadingNoteModel() { gPK = this.ReadingNotePK, gRoute = this.PointPK, szNote = this.ReadingNote };
                    if (Guid.Empty == ReadingNotePK)
                    {
                        oModel.gPK = Guid.NewGuid();
                        bRes = oRec.AddItem(oModel);
                        if (bRes)
                        {
                            ReadingNotePK = oModel.gPK;
                        }
                    }
                    else
                    {
                        if (oRec.FindItem(ReadingNotePK))
                        {
                            bRes = oRec.UpdateItem(oModel);
                        }
                        else
                        {
                            bRes = oRec.AddItem(oModel);
                        }
                    }
                }
            }
            return bRes;
        }
        /// <summary>
        /// The user is updated only for a skipped point; time, IsDirty and the rescan flag change
        /// on every call, and the note reaches the database only through Save.
        /// </summary>
        public void SetReadingNote(string strReadingNote)
        {
            if (IsCollectionStateSkipped)
            {
                this.User = ((App)App.Current).User == null ? string.Empty : ((App)App.Current).User.CollectedBy;
            }
            this.ReadingNote = strReadingNote;
            Current = DateTime.Now;
            this.IsDirty = true;
            if (null != BarcodeSearch) { BarcodeSearch.ResetCanRescan(); }
        }
        /// <summary>
        /// Clears the note only in memory; the next Save then deletes the stored row.
        /// </summary>
        protected void ResetReadingNote()
        {
            ReadingNote = null;
        }


        #endregion

        #region 外部ファイル
        /// <summary>
        /// Both overloads do nothing without a data form; otherwise the document goes to the form
        /// and the point is marked in progress with the current time, without saving.
        /// </summary>
        public virtual void SetExternalDocument(string strFileName)
        {
            if (null != this.DataForm)
            {
                DataForm.SetExternalDocument(strFileName);
                UpdateCollectionState();
                Current = DateTime.Now;
            }
        }
        public virtual void SetExternalDocument(short nType, string strFileName, byte[] byData)
        {
            if (null != this.DataForm)
            {
                DataForm.SetExternalDocument(nType, strFileName, byData);
                UpdateCollectionState();
                Current = DateTime.Now;
            }
        }
        protected void ResetExternalDocument()
        {
            if (null != DataForm) { DataForm.ResetExternalDocument(); }
        }

        #endregion
    }

    /// <summary>
    /// タッチまたは入力転記用定型文データモデル
    /// </summary>
    public class PreDefinedNoteModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PreDefinedNoteModel()
        { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strPK"></param>
        /// <param name="strID"></param>
        /// <param name="stNote"></param>
        public PreDefinedNoteModel(string strPK, string strID, string stNote)
        {
            PK = strPK;
            ID = strID;
            Note = stNote;
        }

        /// <summary>
        /// 識別子
        /// </summary>
        public string PK { get; private set; }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; private set; }

        /// <summary>
        /// 説明
        /// </summary>
        public string Note { get; private set; }

        /// <summary>
        /// 定型文データ一覧を取得する
        /// </summary>
        /// <param name="oDBConnection"></param>
        /// <returns></returns>
        public static List<tblPreDefNoteModel> GetPreDefinedNotes(DBConnection oDBConnection)
        {
            // Returns an empty list when the connection is missing or closed; otherwise all
            // predefined note rows sorted by szID, as table models rather than PreDefinedNoteModel
            // objects.
            List<tblPreDefNoteModel> oPreDefNoteList = new List<tblPreDefNoteModel>();
            if ((null != oDBConnection) && oDBConnection.IsOpen())
            {
                RecPreDefNote oPreDefNoteRec = new RecPreDefNote(oDBConnection);
                oPreDefNoteList = oPreDefNoteRec.GetItems(" ORDER BY szID").ToList();
            }
            return oPreDefNoteList;
        }
    }
}
