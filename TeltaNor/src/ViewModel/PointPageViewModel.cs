/*
 * Drives the page for one collection point by wrapping a PointModel and exposing its state,
 * header, data form and toolbar to bindings. Each database-backed operation (Load, Save, MoveNext,
 * MovePrev, SearchBarcode, SkipAll, Complete, LoadReadingImage) runs on a worker thread under
 * App.LockDbConn. Each opens its own route database and closes it in a finally block. After Load,
 * a move or a barcode search succeeds, LoadDataForm rebuilds the point's data form and
 * NotifyPointCollectOpen triggers a one-shot CollectOpen on it. Toolbar commands share one static
 * semaphore, so only one command runs at a time across every instance.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using TeltaNor.Service;
using Xamarin.Forms;
using TeltaNor.Resources.RESX;
using Plugin.Media.Abstractions;

namespace TeltaNor.ViewModel
{
    #region PointPage ViewModel
    /// <summary>
    /// Page-level view model; most properties read straight through to Model, so their values track
    /// the model but bindings only refresh when a SetPropertyNotify call names them.
    /// </summary>
    public class PointPageViewModel : ViewModelBase
    {
        #region PageHeader

        /// <summary>
        /// Header view model that reads through to the PointModel it was built with. A later
        /// assignment to the outer Model property does not reach an existing Header.
        /// </summary>
        public class Header : ViewModelBase
        {
            /// <summary>
            /// Holds the same PointModel reference as the outer view model, so header values change
            /// as soon as the model does; only the notification is deferred to Update.
            /// </summary>
            private Model.PointModel m_oModel = null;
            
            public Header(Model.PointModel oModel)
            {
                m_oModel = oModel;
            }            
            
            public Guid AlarmStatus {  get { return m_oModel.AlarmStatus; } }

            public Int16 CollectionState {  get { return m_oModel.DisplayCollectionState; } }

            public string ID { get { return m_oModel.ID; } }
            public string Description { get { return m_oModel.Description; } }
            public string Ascendants { get { return m_oModel.Ascendants; } }
            /// <summary>
            /// Empty string when the model has no current timestamp; otherwise a fixed 24-hour
            /// pattern with a four-digit year.
            /// </summary>
            public string Current { get { return m_oModel.Current.HasValue ? m_oModel.Current.Value.ToString("yyyy-MM-dd HH:mm:ss") : string.Empty; } }

            private bool m_bIsExpanded = false;
            public bool IsExpanded
            {
                get { return m_bIsExpanded; } 
                set
                {
                    SetProperty(ref m_bIsExpanded, value);
                }
            }

            /// <summary>
            /// Platform medium font size for a Label; it does not depend on IsExpanded.
            /// </summary>
            public double IsExpandedSize { get { return Device.GetNamedSize(NamedSize.Medium, typeof(Label)); } }

            /// <summary>
            /// Mirrors the model's dirty flag; Update does not raise a notification for it, nor for
            /// AlarmStatus or CollectionState.
            /// </summary>
            public bool IsEditMode { get { return m_oModel.IsDirty; } }

            /// <summary>
            /// Re-raises change notifications for the four text properties only, so bound labels
            /// re-read the model after it moved to another point.
            /// </summary>
            public void Update()
            {
                SetPropertyNotify("ID");
                SetPropertyNotify("Description");
                SetPropertyNotify("Ascendants");
                SetPropertyNotify("Current");
            }
        }
        #endregion PageHeader

        #region ctor

        /// <summary>
        /// Static with an initial count of 1, so every PointPageViewModel instance shares one slot.
        /// ExecuteToolBarItem takes it with Wait(0), which makes a second command during a running
        /// one return immediately instead of queueing.
        /// </summary>
        static System.Threading.SemaphoreSlim m_oSemaphoreCommandIU = new System.Threading.SemaphoreSlim(1);
        /// <summary>
        /// Exposes the shared static semaphore so page code can take the same slot around its own
        /// commands.
        /// </summary>
        public System.Threading.SemaphoreSlim SemaphoreCommandIU {  get { return m_oSemaphoreCommandIU; } }

        /// <summary>
        /// Toolbar enable flags are plain getters with no change notification of their own;
        /// RefreshToolBarItemCommands re-raises only the move-next and move-previous image
        /// properties.
        /// </summary>
        public bool IsEnabledToolBarItemMoveNext { get { return Model.IsEnabledMoveNext; } }
        public bool IsEnabledToolBarItemMovePrev { get { return Model.IsEnabledMovePrev; } }
        public bool IsEnableToolBarItemSkip { get { return true; } }
        public bool IsEnableToolBarItemSkipAll { get { return true; } }
        public bool IsEnableToolBarItemReset { get { return true; } }
        /// <summary>
        /// Fill, external document and thermo image are disabled while the point is skipped, and
        /// Resume is enabled only then. Each skip-state change therefore flips these flags as a
        /// group.
        /// </summary>
        public bool IsEnableToolBarItemFill { get { return !Model.IsCollectionStateSkipped; } }
        public bool IsEnableToolBarItemResume { get { return Model.IsCollectionStateSkipped; } }
        public bool IsEnableToolBarItemComplete { get { return true; } }
        /// <summary>
        /// Work request and work history both require the model to report a work target.
        /// </summary>
        public bool IsEnableToolBarItemWorkReq { get { return Model.HasWorkTarget(); } }
        public bool IsEnableToolBarItemWorkHist { get { return Model.HasWorkTarget(); } }
        public bool IsEnableToolBarItemExternalDoc { get { return (!Model.IsCollectionStateSkipped); } }
        public bool IsEnableToolBarItemThermoImage { get { return (!Model.IsCollectionStateSkipped); } }

        private Model.PointModel m_oModel = null;
        /// <summary>
        /// Replacing Model raises a notification but rebuilds neither PageHeader nor DataForm.
        /// </summary>
        public Model.PointModel Model
        {
            get { return m_oModel; }
            set
            {
                SetProperty(ref m_oModel, value);
            }
        }

        public bool SaveOnDisappearing { get; set; } = true;

        private Header m_oHeader = null;
        public Header PageHeader
        {
            get { return m_oHeader; }
            set
            {
                SetProperty(ref m_oHeader, value);
            }
        }

        protected PointDataFormBaseViewModel m_oDataForm = null;
        /// <summary>
        /// Built by LoadDataForm from Model.DataForm; it is null when the current point has no
        /// form. CollectOpen, CollectClose, Skip, SkipAll, Resume and Reset all tolerate null here.
        /// </summary>
        public PointDataFormBaseViewModel DataForm
        {
            get { return m_oDataForm; }
            set
            {
                SetProperty(ref m_oDataForm, value);
            }
        }

        /// <summary>
        /// Result of the last barcode search held by the model; OnBarcodeScanned compares new scans
        /// against it.
        /// </summary>
        public Model.BarcodeSearchModel BarcodeSearch
        {
            get { return m_oModel.BarcodeSearch; }
        }
        public bool IsDirty
        {
            get { return Model.IsDirty; }
        }
        public string ValidationError
        {
            get { return Model.ValidationError; }
        }

        /// <summary>
        /// Design-time style constructor that fills placeholder ID and Description text. The header
        /// is built before these are set but still shows them, since it reads through to the model.
        /// </summary>
        public PointPageViewModel()
        {
            Model = new Model.PointModel();
            m_oHeader = new Header(Model);
            m_oModel.ID = "ID";
            m_oModel.Description = "Description";
        }

        public PointPageViewModel(Model.BarcodeSearchModel oBarcodeModel)
        {
            Model = new Model.PointModel(oBarcodeModel);
            m_oHeader = new Header(Model);
        }

        /// <summary>
        /// Targets one point within a list of point keys; the list is handed to the model, which
        /// drives MoveNext and MovePrev and their enable flags.
        /// </summary>
        public PointPageViewModel(System.Collections.Generic.List<Guid> oListPointPK, Guid gPointPK)
        {
            Model = new Model.PointModel(oListPointPK, gPointPK);
            m_oHeader = new Header(Model);
        }

        /// <summary>
        /// Re-targets the existing model only. It does not reload data or rebuild the data form;
        /// those change through Load, the moves or SearchBarcode.
        /// </summary>
        public void Init(System.Collections.Generic.List<Guid> oListPointPK, Guid gPointPK)
        {
            Model?.Init(oListPointPK, gPointPK);
        }

        public Model.tblRouteModel WorkTarget { get { return m_oModel.WorkTarget; } }
        public bool HasWorkTarget { get { return m_oModel.HasWorkTarget(); } }

        /// <summary>
        /// Returns false without touching the data form when the database cannot be opened or
        /// Model.Load fails. The lock serialises this with every other App.LockDbConn user, and
        /// SafeClose runs even if the model throws. The steps after the await resume on the
        /// captured context, so the form is rebuilt there.
        /// </summary>
        public virtual async Task<bool> Load()
        {
            bool bRet = false;

            if (await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                return Model.Load(oDB);
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return false;
            }))
            {
                LoadDataForm();

                NotifyPointCollectOpen(); // to open the current point data form if open

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Clears the previous form before building a new one, so a point without a form never
        /// keeps showing the last point's form. Both assignments go through the property and raise
        /// DataForm notifications.
        /// </summary>
        protected virtual void LoadDataForm()
        {
            if (DataForm != null)
                DataForm = null; // delete this

            if (Model.DataForm != null)
            {
                // The factory picks the form view model from the model's form data and receives
                // this page as its owner.
                DataForm = PointDataViewModelFactory.GetForm(this, Model.DataForm);
                DataForm?.Load();
            }
        }

        /// <summary>
        /// bValidate is passed to Model.Save, so Save(false) stores the point without validation.
        /// False covers both an unopened database and a model rejection. With bToast, an alert
        /// titled as a validation error shows the current ValidationError text for either case.
        /// </summary>
        public virtual async Task<bool> Save(bool bValidate = true, bool bToast = false)
        {
            bool bRes = await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                return Model.Save(oDB, bValidate);
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return false;
            });
            if (bToast && !bRes)
            {
                (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_ValidationError_Error, ValidationError, TeltaNorRes.IDS_OK));
            }
            return bRes;
        }

        /// <summary>
        /// Same open-lock-close pattern as Load. On success the model has moved to the next point,
        /// so the form is rebuilt for it and collection-open is signalled again.
        /// </summary>
        public virtual async Task<bool> MoveNext()
        {
            bool bRet = false;

            if (await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                return Model.MoveNext(oDB);
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return false;
            }))
            {
                LoadDataForm();

                NotifyPointCollectOpen(); // to open the current point data form if open

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Mirror of MoveNext in the other direction.
        /// </summary>
        public virtual async Task<bool> MovePrev()
        {
            bool bRet = false;

            if (await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                return Model.MovePrev(oDB);
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return false;
            }))
            {
                LoadDataForm();

                NotifyPointCollectOpen(); // to open the current point data form if open

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Opens the database at strRouteFolder when it is non-empty, otherwise at
        /// AppReg.RouteFolder, passing true as the second argument. It returns false when the
        /// lookup yields nothing or an invalid result, and in that case the model is left on its
        /// current point.
        /// </summary>
        public virtual async Task<bool> SearchBarcode(string strBarcode, string strRouteFolder = null)
        {
            bool bRet = false;

            if (await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(!string.IsNullOrEmpty(strRouteFolder) ? strRouteFolder : AppReg.RouteFolder, true))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                Model.BarcodeSearchModel oBarcodeModel = null;

                                if ((oBarcodeModel = BarcodeSearchViewModel.GetPointsForBarcode(strBarcode, oDB)) != null && oBarcodeModel.IsValid)
                                    return Model.SearchBarcode(oDB, oBarcodeModel);
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return false;
            }))
            {
                LoadDataForm();

                NotifyPointCollectOpen(); // to open the current point data form if open

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it and the image clearing may finish after
        /// they continue. bUseDefaults true is the Fill path: model and form are reset to defaults
        /// and the reading image is kept. False also clears the image, passing false for the
        /// collection-state flag of SetReadingImage.
        /// </summary>
        public virtual async void Reset(bool bUseDefaults = false)
        {
            Model?.Reset(bUseDefaults);
            DataForm?.Reset();

            if (!bUseDefaults)
                await SetReadingImage(null, false);
        }

        /// <summary>
        /// Takes no database, unlike SkipAll; the change is held by the model until a later Save.
        /// </summary>
        public virtual void Skip()
        {
            Model?.Skip();

            // The state is checked after Model.Skip, so the form and the IsEnabled binding are
            // only touched when the point ended up skipped.
            if (IsCollectionStateSkipped)
            {
                DataForm?.Skip();

                // IsEnabled is derived from the skipped state, so this notification lets
                // disabled-while-skipped bindings refresh.
                SetPropertyNotify("IsEnabled");
            }
        }

        /// <summary>
        /// Returns false when the model is null or the database is unavailable. It returns true
        /// whenever Model.SkipAll succeeded, even if the current point did not end up skipped. The
        /// form and IsEnabled are only touched when it did.
        /// </summary>
        public virtual async Task<bool> SkipAll(string strNote = null)
        {
            bool bRet = false;

            if (await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                return Model?.SkipAll(oDB, strNote) ?? false;
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return false;
            }))
            {
                if (IsCollectionStateSkipped)
                {
                    DataForm?.Skip();

                    SetPropertyNotify("IsEnabled");
                }

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// No-op, with no notification, unless the point is currently skipped.
        /// </summary>
        public virtual void Resume()
        {
            if (IsCollectionStateSkipped)
            {
                Model?.Resume();
                DataForm?.Resume();
                SetPropertyNotify("IsEnabled");
            }
        }

        /// <summary>
        /// An already completed point returns true without opening the database. A null model or an
        /// unopened database yields false. The data form is not rebuilt afterwards.
        /// </summary>
        public virtual async Task<bool> Complete()
        {
            bool bRet = true;

            if (!IsCollectionStateCompleted)
            {
                bRet = await Task.Run(() =>
                {
                    lock (App.LockDbConn)
                        using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                            if (oDB != null && oDB.IsOpen())
                            {
                                try
                                {
                                    return Model?.Complete(oDB) ?? false;
                                }
                                finally
                                {
                                    oDB.SafeClose();
                                }
                            }

                    return false;
                });
            }

            return bRet;
        }

        public enum EnumPickerPageOption
        {
            ValidationError,
        }

        /// <summary>
        /// Builds a picker offering Skip, Reset and Continue, titled as a validation error, with
        /// the model's current ValidationError as its message. The true flag and eToolbarAction are
        /// passed through to the picker unchanged.
        /// </summary>
        public PickerPageViewModel GetValidationErrorActionPickerPageViewModel(EnumToolbarItemPriority eToolbarAction)
        {
            return new PickerPageViewModel(
                        new ObservableCollection<PickerPageItemViewModel>()
                        {
                            new PickerPageItemViewModel(EnumValidationErrorAction.Skip, TeltaNorRes.IDS_ActionItem_Skip, false),
                            new PickerPageItemViewModel(EnumValidationErrorAction.Reset, TeltaNorRes.IDS_ActionItem_Reset, false),
                            new PickerPageItemViewModel(EnumValidationErrorAction.Continue, TeltaNorRes.IDS_ActionItem_Continue, false)
                        },
                        TeltaNorRes.IDS_ValidationError_Error,
                        ValidationError,
                        true,
                        eToolbarAction);
        }
        public async Task<PickerPageViewModel> GetSearchBarcodeRoutePickerPageViewModel(string strBarcode, EnumMCNotifier eID)
        {
            return await BarcodeSearchViewModel.GetSearchBarcodeRoutePickerPageViewModel(strBarcode, eID);
        }

        /// <summary>
        /// Skip and Reset are applied to the point first; Continue and NoOp fall through the switch
        /// unchanged. In every case the point is then saved with validation turned off, so the save
        /// does not fail on the same error again.
        /// </summary>
        public async Task<bool> OnValidationErrorAction(EnumValidationErrorAction enAction)
        {
            switch (enAction)
            {
                case EnumValidationErrorAction.Skip:
                    Skip();
                    break;

                case EnumValidationErrorAction.Reset:
                    Reset();
                    break;
            }

            return await Save(false);
        }

        public enum EnumValidationErrorAction
        {
            Skip,
            Reset,
            Continue,
            NoOp
        }

        #endregion ctor

        #region properties        

        #region ReadingImage

        /// <summary>
        /// Set only by AssignReadingImageProp, from the model's image bytes.
        /// </summary>
        private ImageSource m_oReadingImageSource = null;
        public ImageSource ReadingImageSource
        {
            get { return m_oReadingImageSource; }
            set
            {
                SetProperty(ref m_oReadingImageSource, value);
            }
        }

        private string m_oReadingImageName = string.Empty;
        public string ReadingImageName
        {
            get { return m_oReadingImageName; }
            set
            {
                SetProperty(ref m_oReadingImageName, value);
            }
        }

        /// <summary>
        /// The stream factory lambda reads m_oModel.ReadingImage each time it runs, not when it is
        /// assigned. Every load gets a fresh MemoryStream over the bytes the model holds at that
        /// moment.
        /// </summary>
        private void AssignReadingImageProp()
        {
            if (m_oModel.ReadingImage == null)
                ReadingImageSource = null;
            else
                ReadingImageSource = ImageSource.FromStream(() => { return new System.IO.MemoryStream(m_oModel.ReadingImage); });

            ReadingImageName = m_oModel.ReadingImageName;
        }

        public byte[] ReadingImage
        {
            get { return m_oModel.ReadingImage; }
        }

        /// <summary>
        /// Refreshes the image properties only when the model actually loaded an image from the
        /// database; otherwise they keep their previous values.
        /// </summary>
        public async Task<bool> LoadReadingImage()
        {
            if (await Task.Run(() =>
            {
                lock (App.LockDbConn)
                    using (var oDB = App.OpenRouteDB(AppReg.RouteFolder))
                        if (oDB != null && oDB.IsOpen())
                        {
                            try
                            {
                                return m_oModel.LoadReadingImage(oDB);
                            }
                            finally
                            {
                                oDB.SafeClose();
                            }
                        }

                return false;
            }))
            {
                AssignReadingImageProp();

                return true;
            }

            return false;
        }

        /// <summary>
        /// ConfigureAwait(false) lets AssignReadingImageProp run on a thread-pool thread, so its
        /// property-change notifications may be raised off the original context. Reset passes null
        /// here to clear the image.
        /// </summary>
        public async Task<bool> SetReadingImage(MediaFile imagestream, bool bUpdateCollectionState = true)
        {
            if (await m_oModel.SetReadingImage(imagestream, bUpdateCollectionState).ConfigureAwait(false))
            {
                AssignReadingImageProp();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same flow as SetReadingImage for an already edited image stream, with no
        /// collection-state flag.
        /// </summary>
        public async Task<bool> SetEditedReadingImage(System.IO.Stream imagestream)
        {
            if (await m_oModel.SetEditedReadingImage(imagestream).ConfigureAwait(false))
            {
                AssignReadingImageProp();

                return true;
            }

            return false;
        }

        #endregion ReadingImage

        /// <summary>
        /// Delegates to the data form; with no form there is nothing to open and the result is
        /// true.
        /// </summary>
        public virtual async Task<bool> CollectOpen()
        {
            if (DataForm != null)
                return await DataForm?.CollectOpen();

            return true;
        }

        /// <summary>
        /// Subscribing here and unsubscribing in the handler makes this a one-shot. CollectOpen
        /// runs only if the notification posted through the App next reaches this subscription.
        /// </summary>
        public void NotifyPointCollectOpen() // after load, search barcode or navigate
        {
            MessagingCenter.Subscribe<MCNotifierPointCollectOpen, MCNotifierInfoPointCollectOpen>(this, MCNotifierInfoPointCollectOpen.NotifierID.ToString(), OnMessagingCenterPointCollectOpen);

            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPointCollectOpen());
        }

        /// <summary>
        /// async void handler; it unsubscribes before awaiting, so repeated notifications while
        /// CollectOpen runs do not start it again.
        /// </summary>
        async void OnMessagingCenterPointCollectOpen(Object oSender, MCNotifierInfoPointCollectOpen oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierPointCollectOpen, MCNotifierInfoPointCollectOpen>(this, MCNotifierInfoPointCollectOpen.NotifierID.ToString());

            await CollectOpen();
        }

        /// <summary>
        /// Counterpart of CollectOpen; true when there is no form to close.
        /// </summary>
        public virtual async Task<bool> CollectClose()
        {
            if (DataForm != null)
                return await DataForm?.CollectClose();

            return true;
        }

        public bool IsCollectionStateNotDone { get { return Model.IsCollectionStateNotDone; } }
        public bool IsCollectionStateCompleted {  get { return Model.IsCollectionStateCompleted; } }
        public bool IsCollectionStateSkipped { get { return Model.IsCollectionStateSkipped; } }
        public bool IsCollectionStateIncompleted { get { return Model.IsCollectionStateIncompleted; } }

        /// <summary>
        /// True for every state except skipped; Skip, SkipAll and Resume raise its notification.
        /// </summary>
        public bool IsEnabled { get { return (!IsCollectionStateSkipped); } }

        /// <summary>
        /// Recomputes the state in the model only; no notification is raised for the state or
        /// enable properties.
        /// </summary>
        public void UpdateCollectionState()
        {
            Model.UpdateCollectionState();
        }

        public bool IsAlarmStatusNone { get { return Model.IsAlarmStatusNone; } }
        public bool IsAlarmStatusUndetermined { get { return Model.IsAlarmStatusUndetermined; } }
        public bool IsAlarmStatusNormal { get { return Model.IsAlarmStatusNormal; } }
        public bool IsAlarmStatusCaution { get { return Model.IsAlarmStatusCaution; } }
        public bool IsAlarmStatusCritical { get { return Model.IsAlarmStatusCritical; } }
        public bool IsAlarmStatusAttention { get { return Model.IsAlarmStatusAttention; } }

        /// <summary>
        /// Members take implicit values in declaration order, from MovePrev = 0 to ThermoImage =
        /// 16. Inserting a member shifts the value of each one after it.
        /// </summary>
        public enum EnumToolbarItemPriority
        {
            MovePrev,
            MoveNext,
            Barcode,
            Close,
            Action,
            Skip,
            SkipAll,
            Resume,
            Reset,
            Fill,            
            Complete,
            PointInstruction,
            PointImage,
            WorkReq,
            WorkHist,
            ExternalDoc,
            ThermoImage
        }

        public string ToolbarItemCloseLabel { get { return ""; } }

        /// <summary>
        /// The setter discards the value and only calls SetPropertyNotify(), so assigning anything
        /// acts as a refresh request for the binding.
        /// </summary>
        public string ToolbarItemCloseImage
        {
            get { return "ic_done_white.png"; }
            set { SetPropertyNotify(); }
        }

        public string ToolbarItemMoveNextLabel { get { return ""; } }

        public string ToolbarItemMoveNextImage
        {
            // White icon when moving is possible, black when it is not. The choice is re-read when
            // RefreshToolBarItemCommands raises this property.
            get { return (IsEnabledToolBarItemMoveNext ? "ic_outline_arrow_forward_ios_white.png" : "ic_outline_arrow_forward_ios_black.png"); }
            set { SetPropertyNotify(); }
        }

        public string ToolbarItemMovePrevLabel { get { return ""; } }

        public string ToolbarItemMovePrevImage
        {
            get { return (IsEnabledToolBarItemMovePrev ? "ic_outline_arrow_back_ios_white.png" : "ic_outline_arrow_back_ios_black.png"); }
            set { SetPropertyNotify(); }
        }

        public string ToolbarItemBarcodeLabel { get { return ""; } }

        public string ToolbarItemBarcodeImage
        {
            get { return "ic_barcode_white.png"; }
            set { SetPropertyNotify(); }
        }

        /// <summary>
        /// These labels are read from resources once, at construction, and their setters are
        /// private, so they do not follow a later culture change.
        /// </summary>
        public string ToolbarItemPointImageLabel { get; private set; } = TeltaNorRes.IDS_ActionItem_PointImage;
        public string ToolbarItemPointImageImage { get; private set; } = string.Empty;

        public string ToolbarItemPointInstructionLabel { get; private set; } = TeltaNorRes.IDS_ActionItem_PointInstruction;
        public string ToolbarItemPointInstructionImage { get; private set; } = string.Empty;

        public string ToolbarItemExternalDocLabel { get; private set; } = TeltaNorRes.IDS_ActionItem_ExternalDoc;
        public string ToolbarItemExternalDocImage { get; private set; } = string.Empty;

        public string ToolbarItemThermoImageLabel { get; private set; } = TeltaNorRes.IDS_ActionItem_ThermoImage;
        public string ToolbarItemThermoImageImage { get; private set; } = string.Empty;

        public string ToolbarItemSkipLabel
        {
            get { return TeltaNorRes.IDS_ActionItem_Skip; }
            set { SetPropertyNotify(); }
        }
        public string ToolbarItemSkipImage { get { return string.Empty; } }

        public string ToolbarItemSkipAllLabel
        {
            get { return TeltaNorRes.IDS_ActionItem_SkipAll; }
            set { SetPropertyNotify(); }
        }
        public string ToolbarItemSkipAllImage { get { return string.Empty; } }

        public string ToolbarItemResetLabel { get { return TeltaNorRes.IDS_ActionItem_Reset; } }
        public string ToolbarItemFillLabel { get { return TeltaNorRes.IDS_ActionItem_Fill; } }
        public string ToolbarItemResetImage { get { return string.Empty; } }

        public string ToolbarItemCompleteLabel { get { return TeltaNorRes.IDS_ActionItem_Complete; } }
        public string ToolbarItemCompleteImage { get { return string.Empty; } }

        public string ToolbarItemResumeLabel { get { return TeltaNorRes.IDS_ActionItem_Resume; } }
        public string ToolbarItemResumeImage { get { return string.Empty; } }

        public string ToolbarItemWorkReqLabel { get { return TeltaNorRes.IDS_ActionItem_WorkRequest; } }
        public string ToolbarItemWorkReqImage { get { return string.Empty; } }

        public string ToolbarItemWorkHistLabel { get { return TeltaNorRes.IDS_ActionItem_WorkHistory; } }
        public string ToolbarItemWorkHistImage { get { return string.Empty; } }

        /// <summary>
        /// Command codes "0" to "4" map to skip, reset, resume, complete and fill. Any other string
        /// does nothing but still takes and releases the slot. Exceptions are logged and not
        /// rethrown. Only Complete is awaited: Reset is async void, so its image clearing can
        /// continue after the slot is released.
        /// </summary>
        public async void ExecuteToolBarItem(string strParameter)
        {
            if (m_oSemaphoreCommandIU.Wait(0))
            {
                try
                {
                    switch (strParameter)
                    {
                        case "0":   // skip
                            Skip();
                            break;

                        case "1":  // reset
                            Reset();
                            break;

                        case "2":  // resume
                            Resume();
                            break;

                        case "3":  // complete
                            await Complete();
                            break;

                        case "4":  // fill
                            Reset(true);
                            break;
                    }
                }
                catch (Exception oEx)
                {
                    App.Logger.LogException(oEx);
                }
                finally
                {
                    // SemaphoreSlim(1) has no maximum of 1, so the count check keeps one extra
                    // Release from leaving two free slots.
                    if (m_oSemaphoreCommandIU.CurrentCount < 1)
                        m_oSemaphoreCommandIU.Release();
                }
            }
        }

        /// <summary>
        /// Maps the same command codes as ExecuteToolBarItem to their enable flags; an unknown code
        /// yields false.
        /// </summary>
        private bool CanExecuteToolBarItem(string strParameter)
        {
            bool bRet = false;

            switch (strParameter)
            {
                case "0":   // skip
                    bRet = IsEnableToolBarItemSkip;
                    break;

                case "1":  // reset
                    bRet = IsEnableToolBarItemReset;
                    break;

                case "2":  // resume
                    bRet = IsEnableToolBarItemResume;
                    break;

                case "3":  // complete
                    bRet = IsEnableToolBarItemComplete;
                    break;

                case "4":  // fill
                    bRet = IsEnableToolBarItemFill;
                    break;
            }

            return bRet;
        }

        public bool CanExecuteToolBarItemSkip()
        {
            return IsEnableToolBarItemSkip;
        }

        public bool CanExecuteToolBarItemSkipAll()
        {
            return IsEnableToolBarItemSkipAll;
        }

        public bool CanExecuteToolBarItemMoveNext()
        {
            return IsEnabledToolBarItemMoveNext;
        }

        public bool CanExecuteToolBarItemMovePrev()
        {
            return IsEnabledToolBarItemMovePrev;
        }

        /// <summary>
        /// Searches when there is no previous search, when the barcode differs ignoring case, or
        /// when the previous result reports CanRescan false. For example, after a search for "ab12"
        /// with CanRescan true, scanning "AB12" returns false without searching.
        /// </summary>
        public async Task<bool> OnBarcodeScanned(string strBarcode)
        {
            if (BarcodeSearch == null || !strBarcode.Equals(BarcodeSearch.Barcode, StringComparison.OrdinalIgnoreCase) || !BarcodeSearch.CanRescan)
                return (await SearchBarcode(strBarcode));

            return false;
        }

        /// <summary>
        /// Only the two move images depend on state; the other toolbar images are constant.
        /// </summary>
        public void RefreshToolBarItemCommands()
        {            
            SetPropertyNotify("ToolbarItemMoveNextImage");
            SetPropertyNotify("ToolbarItemMovePrevImage");
        }

        /// <summary>
        /// Refreshes the move icons, then posts a page-load notification followed by a toolbar
        /// update.
        /// </summary>
        public void OnActionNotify()
        {
            RefreshToolBarItemCommands();

            var oApp = ((App)Application.Current);

            oApp.OnMessagingCenterNotify(new MCNotifierInfoPointPageLoad());

            // to fix a display issue, need to update all toolbar items
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPointPageToolbarUpdate());
        }

        /// <summary>
        /// Closes the load-progress popup when the app shows one; otherwise a point-load
        /// notification is posted. Both paths end with the toolbar update.
        /// </summary>
        public void OnNavigateNotify()
        {
            RefreshToolBarItemCommands();

            var oApp = ((App)Application.Current);

            if (oApp.ShowPointPageLoadProgress)
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
            else
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPointLoad());

            // to fix a display issue, need to update all toolbar items
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPointPageToolbarUpdate());
        }

        public void ToggleIsEnableToolBarItems()
        {
        }

        /// <summary>
        /// Each call builds a new view model for the current point key and finishes loading before
        /// returning it; the same holds for the instruction and alert loaders below.
        /// </summary>
        public async Task<PointImageViewModel> LoadPointImage()
        {
            var oPointImageViewModel = new PointImageViewModel(m_oModel.PointPK);
            await oPointImageViewModel.LoadAsync();
            return oPointImageViewModel;
        }

        public async Task<PointInstructionViewModel> LoadPointInstruction()
        {
            var oPointInstructionViewModel = new PointInstructionViewModel(m_oModel.PointPK);
            await oPointInstructionViewModel.LoadAsync();
            return oPointInstructionViewModel;
        }

        public async Task<PointAlertViewModel> LoadPointAlert()
        {
            var oPointAlertViewModel = new PointAlertViewModel(m_oModel.PointPK);
            await oPointAlertViewModel.LoadAsync();
            return oPointAlertViewModel;
        }

        #endregion properties

        #region CollectionPoint

        /// <summary>
        /// The setter goes through Model.SetReadingNote, and the getter returns whatever the model
        /// then holds.
        /// </summary>
        public string ReadingNote
        {
            get { return Model.ReadingNote; }
            set 
            {
                Model.SetReadingNote(value);
                SetPropertyNotify();
            }
        }

        /// <summary>
        /// Re-raises ReadingNote for code that changed the note on the model directly, bypassing
        /// the setter.
        /// </summary>
        public void UpdateReadingNote()
        {
            SetPropertyNotify("ReadingNote");
        }

        /// <summary>
        /// Both overloads forward to the model and do nothing when Model is null.
        /// </summary>
        public virtual void SetExternalDocument(string strFileName)
        {
            Model?.SetExternalDocument(strFileName);
        }

        public virtual void SetExternalDocument(Int16 nType, string strFileName, byte[] byData)
        {
            Model?.SetExternalDocument(nType, strFileName, byData);
        }

        #endregion CollectionPoint
    }
    #endregion PointPage ViewModel
}
