/*
 * Loads, edits, recalculates and saves one point's data form. Loading runs in this order:
 * readings, params built from database rows, the external document, expression history, calculated
 * values and finally alarm status. Saving validates, then writes the current reading row, the
 * params, the external document and the reading image, and stops at the first failure. Alarm
 * status rolls up from the params: each param updates itself first, then the form takes the most
 * severe status among params with an active alarm. Subclasses override DoLoad, DoSave, Update,
 * Reset and the collect hooks to shape fixed param layouts.
 */
using TeltaNor.Service;
using TeltaNor.Utility;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using static TeltaNor.Constant;
using static TeltaNor.Utility.ObjDefUtility;

namespace TeltaNor.Model
{
    public class PointDataFormBaseModel : PointDataBaseModel
    {
        #region Member Variables
        /// <summary>
        /// Param order follows nSequence from the database plus any params a subclass adds.
        /// Subclasses index into this list by position, so an insert changes which element is
        /// which.
        /// </summary>
        protected List<PointDataParamBaseModel> m_oListParam = new List<PointDataParamBaseModel>();
        /// <summary>
        /// After LoadReading, index 0 is the current (non-history) reading; SaveReading and the
        /// meter form depend on that.
        /// </summary>
        protected List<PointDataReadingModel> m_oListReading = new List<PointDataReadingModel>();
        /// <summary>
        /// Private store behind ReadingImageName and ReadingImage, loaded and saved against the
        /// first non-history reading.
        /// </summary>
        PointDataReadingImageModel m_oReadingImageModel = new PointDataReadingImageModel();
        #endregion

        #region Constructor
        public PointDataFormBaseModel(PointModel oPoint, PointDataDefs.EnumFormType eFormType)
        {
            Point = oPoint;
            this.FormType = eFormType;
        }

        /// <summary>
        /// Also sets the form's own IsAlarmActive; the meter, usage and thermometer forms pass
        /// true.
        /// </summary>
        public PointDataFormBaseModel(PointModel oPoint, PointDataDefs.EnumFormType eFormType, bool bIsAlarmActive)
        {
            Point = oPoint;
            this.FormType = eFormType;
            this.IsAlarmActive = bIsAlarmActive;
        }

        #endregion

        #region Extern Properties

        public PointDataDefs.EnumFormType FormType { get; private set; }
        public List<PointDataParamBaseModel> Params
        {
            get { return m_oListParam; }
            set { m_oListParam = value; }
        }
        public List<PointDataReadingModel> Readings
        {
            get { return m_oListReading; }
            set { m_oListReading = value; }
        }
        public PointDataReadingExternalDocModel ExternalDocument { get; private set;}  = new PointDataReadingExternalDocModel();

        /// <summary>
        /// Scans every param and returns true at the first dirty one; an empty Params list gives
        /// false.
        /// </summary>
        public bool IsParamDirty
        {
            get
            {
                foreach (PointDataParamBaseModel oParam in this.Params)
                {
                    if (oParam.IsDirty)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        /* Ultrasound property */
        public string ReadingImageName { 
            get => m_oReadingImageModel.ReadingImageName;
            set => m_oReadingImageModel.ReadingImageName = value;
        }
        public byte[] ReadingImage {
            get => m_oReadingImageModel.ReadingImage; 
            set => m_oReadingImageModel.ReadingImage = value;
        }
        #endregion

        #region Implementation Member Methods
        /// <summary>
        /// Starts at StatusNone and is replaced only by CalculateAlarmStatus or SetAlarmStatus.
        /// </summary>
        protected Guid AlarmStatus { get; set; } = ObjDefUtility.StatusNone;

        public override Guid GetAlarmStatus()
        {
            return AlarmStatus;
        }

        protected override void SetAlarmStatus(Guid gStatus)
        {
            AlarmStatus = gStatus;
        }

        /// <summary>
        /// bPropagate is not used here; the form always recomputes its status from its params.
        /// </summary>
        public override void UpdateAlarmStatus(bool bPropagate = false)
        {
            CalculateAlarmStatus();
        }

        /// <summary>
        /// Order comes from StatusCalculations.GetAlarmStatusOrder. A param whose IsAlarmActive is
        /// false never contributes, whatever its status. Because the comparison is strict, a tie
        /// keeps the status already held.
        /// </summary>
        public override void CalculateAlarmStatus() 
        {
            // recalculate each param alarm status
            AlarmStatus = ObjDefUtility.StatusNone;
            foreach (PointDataParamBaseModel oParam in this.Params)
            {
                // update param alarm status
                Guid paramAlarmStatus = oParam.GetAlarmStatus();

                if (oParam.IsAlarmActive && StatusCalculations.GetAlarmStatusOrder(paramAlarmStatus) > StatusCalculations.GetAlarmStatusOrder(AlarmStatus))
                {
                    this.AlarmStatus = paramAlarmStatus;
                }
            }
        }
        #endregion

        #region Public Member Methods
        /// <summary>
        /// The short-circuit order matters. Readings must exist before LoadParam hands Readings to
        /// the param factory, and DoLoad works on the params just created. Any exception is logged
        /// and reported as false rather than thrown.
        /// </summary>
        public override bool Load(DBConnection oDBConnection)
        {
            bool bResult = false;

            try
            {
                if (this.LoadReading(oDBConnection) &&
                    this.LoadParam(oDBConnection) &&
                    this.DoLoad(oDBConnection))
                {
                    bResult = true;
                }
                
            }
            catch (Exception ex)
            {
                bResult = false;
                App.Logger.LogException(ex);
            }

            return bResult;
        }

        /// <summary>
        /// With bValidate false, Validate is skipped and the flag is also passed to each param's
        /// Save. A failed validation writes nothing and records ValidationErrorMsg on the point.
        /// SaveReading runs first because, for a new reading, it creates the row and stores its PK
        /// in Readings[0] before the params and image are written.
        /// </summary>
        public override bool Save(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bResult = false;

            try
            {
                if ((!bValidate) || this.Validate())
                {
                    if (this.SaveReading(oDBConnection) &&
                        this.DoSave(oDBConnection, bValidate) &&
                        this.SaveReadingImage(oDBConnection))
                    {
                        bResult = true;
                    }
                }
                else
                {
                    Point?.AddValidationError(this.ValidationErrorMsg);
                }

            }
            catch (Exception ex)
            {
                bResult = false;
                App.Logger.LogException(ex);
            }

            return bResult;
        }

        /// <summary>
        /// The default collection hooks complete at once with true; the thermometer form overrides
        /// Collect and CollectClose to drive a Bluetooth device.
        /// </summary>
        public virtual async Task<bool> Collect() {
            return await Task.FromResult<bool>(true).ConfigureAwait(false);
        }

        public virtual async Task<bool> CollectOpen()
        {
            return await Task.FromResult<bool>(true).ConfigureAwait(false);
        }
        

        public virtual async Task<bool> CollectClose()
        {
            return await Task.FromResult<bool>(true).ConfigureAwait(false);
        }

        /* Read Image & document from record */
        // Note: Assume only one reading and the history reading will be ignore. 
        public bool LoadReadingImage(DBConnection oDBConnection)
        {
            /* Load Reading Image and Image Name. This is not in the PointDataReadingImageModel.Load */
            bool bResult = false;
            // Only the first non-history reading is used; if there is none, the result stays
            // false.
            foreach (PointDataReadingModel reading in this.Readings)
            {
                if (!reading.IsHistory)
                {
                    bResult = m_oReadingImageModel.Load(oDBConnection, reading);
                    break;
                }
            }

            return bResult;
        }

        /* Save Image record */
        protected bool SaveReadingImage(DBConnection oDBConnection)
        {
            /* Save Reading Image and Image Name. This is not in the PointDataReadingImageModel.Save */
            bool bResult = false;
            // Returns false when no non-history reading exists, and because this is Save's last
            // step, Save then returns false.
            foreach (PointDataReadingModel reading in this.Readings)
            {
                if (!reading.IsHistory)
                {
                    bResult = m_oReadingImageModel.Save(oDBConnection, reading);
                    break;
                }
            }

            return bResult;
        }

        /* Set Reading Image */
        public async Task<bool> SetReadingImage(MediaFile imagestream)
        {
            return await m_oReadingImageModel.SetReadingImage(imagestream).ConfigureAwait(false);
        }

        /* Set Edit Image Record */
        public async Task<bool> SetEditedReadingImage(Stream imagestream)
        {
            return await m_oReadingImageModel.SetEditedReadingImage(imagestream).ConfigureAwait(false);
        }



        /* ==========External Document - PDF ========== */
        public bool LoadExternalDocument(DBConnection oDBConnection)
        {
            /* Load Document and Document Name. This is not in the PointDataReadingExternalDocModel.Load */
            bool bResult = true;
            // Unlike the image, a missing non-history reading counts as success here, so DoLoad
            // carries on.
            foreach (PointDataReadingModel reading in this.Readings)
            {
                if (!reading.IsHistory)
                {
                    bResult = this.ExternalDocument.Load(oDBConnection, reading);
                    break;
                }
            }

            return bResult;
        }

        /* Save Document record */
        protected bool SaveExternalDocument(DBConnection oDBConnection)
        {
            /* Save Docment and Document name. This is not in the PointDataReadingExternalDocModel.Save */
            bool bResult = true;
            foreach (PointDataReadingModel reading in this.Readings)
            {
                if (!reading.IsHistory)
                {
                    bResult = this.ExternalDocument.Save(oDBConnection, reading);
                    break;
                }
            }

            return bResult;
        }

        public void SetExternalDocument(string strFileName)
        {
            this.ExternalDocument.SetFileName(strFileName);
        }

        public void SetExternalDocument(short nType, string strFileName, byte[] byData)
        {
            this.ExternalDocument.Set(nType, strFileName, byData);
        }

        public void ResetExternalDocument()
        {
            this.ExternalDocument.Reset();
        }
        #endregion

        #region Member Methods
        /// <summary>
        /// Steps run in order and stop at the first failure: param rows, external document, history
        /// needed by expressions, then calculation. Each param's alarm is updated before the form's
        /// own, so the roll-up sees fresh values.
        /// </summary>
        protected virtual bool DoLoad(DBConnection oDBConnection)
        {
            bool bResult = true;

            // Load param models
            foreach (PointDataParamBaseModel oParam in this.Params)
            {
                bResult = oParam.Load(oDBConnection);
                if (!bResult)
                {
                    break;
                }
            }

            if (bResult)
            {
                // Load doc models
                bResult = this.LoadExternalDocument(oDBConnection);
            }

            // ScanFunction must run before Calculate, since it loads history for params that
            // expressions reference as previous values.
            if (bResult)
            {
                // Load param function history
                bResult = this.ScanFunction(oDBConnection);
            }

            if (bResult)
            {
                // Load param function
                this.Calculate();

                foreach (PointDataParamBaseModel oParam in this.Params)
                {
                    oParam.UpdateAlarmStatus();
                }

                UpdateAlarmStatus();
            }

            return bResult;
        }

        /// <summary>
        /// Stops at the first param that fails to save; the external document is saved only if
        /// every param succeeds.
        /// </summary>
        protected virtual bool DoSave(DBConnection oDBConnection, bool bValidate = true)
        {
            bool bResult = true;

            foreach (PointDataParamBaseModel oParam in this.Params)
            {
                bResult = oParam.Save(oDBConnection, bValidate);
                if (!bResult)
                {
                    break;
                }
            }

            if (bResult)
            {
                bResult = SaveExternalDocument(oDBConnection);
            }

            return bResult;
        }

        /// <summary>
        /// Rows come back ordered by bHistory, so the current (false) row sorts first. When there
        /// are no rows, or only history rows, an empty reading goes in at index 0 so that
        /// Readings[0] is always the current reading; for example, two history rows give three
        /// readings, the first one blank. When the connection is null or closed, it returns false
        /// without touching Readings.
        /// </summary>
        protected virtual bool LoadReading(DBConnection oDBConnection)
        {
            bool bResult = false;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecReading recReading = new RecReading(oDBConnection);

                List<tblReadingModel> listReading = recReading.GetItems("WHERE gRoute = $0 ORDER BY bHistory", new object[] { this.Point.PointPK.ToString() }) as List<tblReadingModel>;
                if (listReading.Count<1 || listReading[0].bHistory)
                {
                    Readings.Add(new PointDataReadingModel());
                }

                foreach (tblReadingModel tblReading in listReading)
                {
                    Readings.Add(new PointDataReadingModel(tblReading.gPK, tblReading.bHistory, tblReading.dtCollected));
                }
              
                bResult = true;
            }

            return bResult;
        }

        protected virtual bool SaveReading(DBConnection oDBConnection)
        {
            bool bResult = false;

            // Nothing is written unless Readings[0] is the current reading; otherwise the result
            // is false.
            if (oDBConnection != null && oDBConnection.IsOpen() && Readings.Count > 0 && !Readings[0].IsHistory)
            { 
                RecReading recReading = new RecReading(oDBConnection);
                // For a point marked not done, the current reading row is deleted and its PK
                // cleared, so a later save creates a new row. With no PK there is nothing to
                // delete, and that counts as success.
                if (this.Point.IsCollectionStateNotDone)
                {
                    // delete the reading with the corresponding guid
                    if (System.Guid.Empty != Readings[0].PK)
                    {
                        tblReadingModel tblReading = new tblReadingModel
                        {
                            gPK = Readings[0].PK,
                        };

                        bResult = recReading.DeleteItem(tblReading);
                        if (bResult)
                        {
                            Readings[0].PK = System.Guid.Empty;
                        }
                    }
                    else
                    {
                        bResult = true;
                    }
                }
                else
                {
                    App oApp = (App)Xamarin.Forms.Application.Current;

                    // The collection time falls back to DateTime.MinValue when the point has no
                    // Current time, and the user falls back to an empty string when no user is
                    // set.
                    tblReadingModel tblReading = new tblReadingModel
                    {
                        gPK = Readings[0].PK,
                        gRoute = Point.PointPK,
                        bHistory = Readings[0].IsHistory,
                        dtCollected = Point.Current ?? DateTime.MinValue,
                        gOpState = OpStateModel.GetCurrentOpState(oDBConnection),
                        szUser = oApp.User == null ? string.Empty : oApp.User.CollectedBy,
                    };

                    // new - palette - therefore, this reading is a new pk
                    if (System.Guid.Empty == Readings[0].PK)
                    {
                        // The new PK is copied into Readings[0] only after the insert succeeds, so
                        // a failed insert leaves the reading still marked as new.
                        tblReading.gPK = Guid.NewGuid();
                        bResult = recReading.AddItem(tblReading);
                        if (bResult)
                        {
                            Readings[0].PK = tblReading.gPK;
                        }
                    }
                    // exists but was re-measured on the same day
                    else if (recReading.FindItem(Readings[0].PK))
                    { 
                        bResult = recReading.UpdateItem(tblReading);
                    }
                    // exists but is being re-measured on a different day (still need a new reading PK)
                    else
                    {
                        bResult = recReading.AddItem(tblReading);
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Every route param row becomes a param model through PointDataModelFactory and is
        /// appended after any params a subclass added first. The current Readings list is handed
        /// over so params can bind to it.
        /// </summary>
        protected virtual bool LoadParam(DBConnection oDBConnection)
        {
            bool bResult = false;

            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecRoute_Param recParam = new RecRoute_Param(oDBConnection);

                foreach (tblRoute_ParamModel tblParam in recParam.GetItems("WHERE gRoute = $0 ORDER BY nSequence", new object[] { this.Point.PointPK.ToString() }) as List<tblRoute_ParamModel>)
                {
                    Params.Add(PointDataModelFactory.GetParam(oDBConnection, this, tblParam, this.Readings));
                }

                bResult = true;
            }

            return bResult;
        }

        // first initiatilize the functions, then recalc the alarms...
        public override void Reset(bool bUseDefaults = false)
        {
            // Params are reset first so Calculate works from the reset inputs. Each param's alarm
            // is then refreshed before the form's roll-up.
            foreach (PointDataParamBaseModel oParameter in this.Params)
            {
                oParameter.Reset(bUseDefaults);
            }

            this.Calculate();

            foreach (PointDataParamBaseModel oParameter in this.Params)
            {
                oParameter.UpdateAlarmStatus();
            }

            UpdateAlarmStatus();
        }

        public virtual bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Does nothing when no param is calculated. Otherwise only the calculated params get an
        /// alarm update, followed by the form's roll-up.
        /// </summary>
        public virtual void Update()
        {
            if (this.Calculate() > 0)
            {
                foreach (PointDataParamBaseModel oParam in this.Params)
                {
                    if (oParam.IsCalculated())
                    {
                        oParam.UpdateAlarmStatus();
                    }
                }

                UpdateAlarmStatus();
            }
        }

        /// <summary>
        /// A fresh parser is created per call, so no expression state carries over between scans or
        /// calculations.
        /// </summary>
        protected virtual bool ScanFunction(DBConnection oDBConnection)
        {
            PointDataExprParser oParser = new PointDataExprParser();
            return oParser.Scan(oDBConnection, this);
        }

        protected virtual int Calculate()
        {
            PointDataExprParser oParser = new PointDataExprParser();
            return oParser.Calculate(this);
        }
        #endregion
    }
}
