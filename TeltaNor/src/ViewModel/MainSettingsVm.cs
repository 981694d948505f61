/*
 * Builds the view model behind the main settings screen: one SectionVm per settings group and one
 * item view model per setting, each created from a RegKey and a localized label. The constructor
 * fills the choice lists of the picker items and of the web service status item from UtilPicker.
 * InitAll then hands every item its current value from the matching AppReg property, and finally
 * three text items get a description to show when they are empty. Which group an item belongs to
 * is carried only by field order and the comments beside the fields, since no section holds a
 * reference to its items here.
 */
using System.Collections.Generic;

using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
    public class MainSettingsVm : ViewModelBase
    {
        #region Fields: RecordView
        //====================================================
        // RecordView
        //====================================================
        public string EmtryViewText { get; set; } = "Entry Text 001";
        /// <summary>
        /// Both RecordView properties start with fixed literal text and have no RegKey or AppReg
        /// counterpart, so InitAll leaves them as they are set here.
        /// </summary>
        public string EmtryViewLabel { get; set; } = "Entry Label 001";
        #endregion Fields: RecordView

        #region Fields: Settings Group
        //====================================================
        // Settings Group
        //====================================================
        // General
        public SectionVm _vmGeneral = new SectionVm(TeltaNorRes.IDS_StgGroup_General);
        /// <summary>
        /// Each SectionVm receives only a localized heading; the item fields below follow the same
        /// group order, but nothing in this class attaches an item to its section.
        /// </summary>
        public SectionVm _vmPointForms = new SectionVm(TeltaNorRes.IDS_StgGroup_PointForms);
        public SectionVm _vmDocuments = new SectionVm(TeltaNorRes.IDS_StgGroup_Documents);
        public SectionVm _vmImages = new SectionVm(TeltaNorRes.IDS_StgGroup_Images);
        public SectionVm _vmHardware = new SectionVm(TeltaNorRes.IDS_StgGroup_Hardware);
        public SectionVm _vmLiberator = new SectionVm(TeltaNorRes.IDS_StgGroup_Liberator);
        public SectionVm _vmScanner = new SectionVm(TeltaNorRes.IDS_StgGroup_Scanner);
        public SectionVm _vmSecurity = new SectionVm(TeltaNorRes.IDS_StgGroup_Security);
        public SectionVm _vmAdvanced = new SectionVm(TeltaNorRes.IDS_StgGroup_Advanced);
        public SectionVm _vmLogging = new SectionVm(TeltaNorRes.IDS_StgGroup_Logging);
        public SectionVm _vmApplication = new SectionVm(TeltaNorRes.IDS_StgGroup_Application);
        #endregion Fields: Settings Group

        #region Fields: Settings Items
        //====================================================
        // Settings Items 
        //====================================================
        // General
        public SwitchVm _vmOperatingStateRequired = new SwitchVm(RegKey.OperatingStateRequired, TeltaNorRes.IDS_Stg_OperatingStateRequired);
        /// <summary>
        /// Each PickerGuidVm field has a matching ItemList line in the constructor and an Init line
        /// in InitAll, so a new picker needs all three.
        /// </summary>
        public PickerGuidVm _vmFrequencyUnits = new PickerGuidVm(RegKey.FrequencyUnits, TeltaNorRes.IDS_Stg_FrequencyUnits);
        /// <summary>
        /// The label key uses the IDS_Std_ prefix, unlike the IDS_Stg_ keys of the other items.
        /// </summary>
        public PickerGuidVm _vmLanguage = new PickerGuidVm(RegKey.Language, TeltaNorRes.IDS_Std_Language);
        // Point Forms
        public SwitchVm _vmScanRequired = new SwitchVm(RegKey.ScanRequired, TeltaNorRes.IDS_Stg_ScanRequired);
        /// <summary>
        /// The point form group mixes switches and pickers; only the three pickers in it get choice
        /// lists in the constructor.
        /// </summary>
        public PickerGuidVm _vmPositionAfterScan = new PickerGuidVm(RegKey.PositionAfterScan, TeltaNorRes.IDS_Stg_PositionAfterScan);
        public PickerGuidVm _vmNavigationAfterScan = new PickerGuidVm(RegKey.NavigationAfterScan, TeltaNorRes.IDS_Stg_NavigationAfterScan);
        public PickerGuidVm _vmThermImageLocation = new PickerGuidVm(RegKey.ThermImageLocation, TeltaNorRes.IDS_Stg_ThermImageLocation);
        public SwitchVm _vmAutofillUserDefinedForms = new SwitchVm(RegKey.AutofillUserDefinedForms, TeltaNorRes.IDS_Stg_AutofillUserDefinedForms);
        public SwitchVm _vmShowBoundaryMessages = new SwitchVm(RegKey.ShowBoundaryMessages, TeltaNorRes.IDS_Stg_ShowBoundaryMessages);
        public SwitchVm _vmDisplayInstructions = new SwitchVm(RegKey.DisplayInstructions, TeltaNorRes.IDS_Stg_DisplayInstructions);
        public SwitchVm _vmDisplayImage = new SwitchVm(RegKey.DisplayImage, TeltaNorRes.IDS_Stg_DisplayImage);
        public SwitchVm _vmDisplayAlert = new SwitchVm(RegKey.DisplayAlert, TeltaNorRes.IDS_Stg_DisplayAlert);
        public SwitchVm _vmSkippedPointNoteRequired = new SwitchVm(RegKey.SkippedPointNoteRequired, TeltaNorRes.IDS_Stg_SkippedPointNoteRequired);
        // Documents
        public PickerGuidVm _vmDocType = new PickerGuidVm(RegKey.DocType, TeltaNorRes.IDS_Stg_DocType);
        public PickerGuidVm _vmDocThermSource = new PickerGuidVm(RegKey.DocThermSource, TeltaNorRes.IDS_Stg_DocThermSource);
        public PickerGuidVm _vmDocFormat = new PickerGuidVm(RegKey.DocFormat, TeltaNorRes.IDS_Stg_DocFormat);
        /// <summary>
        /// Entry items get no choice list in the constructor; InitAll passes them only the stored
        /// AppReg value.
        /// </summary>
        public EntryTextVm _vmDocPrefix = new EntryTextVm(RegKey.DocPrefix, TeltaNorRes.IDS_Stg_DocPrefix);
        /// <summary>
        /// PickerIntVm items take their choices from UtilPicker.LoadGroup_Integers rather than from
        /// a named group loader.
        /// </summary>
        public PickerIntVm _vmDocDigits = new PickerIntVm(RegKey.DocDigits, TeltaNorRes.IDS_Stg_DocDigits);
        public EntryTextVm _vmDocSuffix = new EntryTextVm(RegKey.DocSuffix, TeltaNorRes.IDS_Stg_DocSuffix);
        public EntryTextVm _vmDocExtension = new EntryTextVm(RegKey.DocExtension, TeltaNorRes.IDS_Stg_DocExtension);
        // Images
        public PickerGuidVm _vmStoredImageSize = new PickerGuidVm(RegKey.StoredImageSize, TeltaNorRes.IDS_Stg_StoredImageSize);
        // Hardware
        public PickerGuidVm _vmTemperatureDevice = new PickerGuidVm(RegKey.TemperatureDevice, TeltaNorRes.IDS_Stg_TemperatureDevice);
        public PickerGuidVm _vmVibrationDevice = new PickerGuidVm(RegKey.VibrationDevice, TeltaNorRes.IDS_Stg_VibrationDevice);
        public PickerIntVm _vmSpectrumAverages = new PickerIntVm(RegKey.SpectrumAverages, TeltaNorRes.IDS_Stg_SpectrumAverages);
        public EntryIntVm _vmSensorSensitivity = new EntryIntVm(RegKey.SensorSensitivity, TeltaNorRes.IDS_Stg_SensorSensitivity);
        public PickerIntVm _vmSensorSettlingTime = new PickerIntVm(RegKey.SensorSettlingTime, TeltaNorRes.IDS_Stg_SensorSettlingTime);
        // Liberator
        public EntryTextVm _vmBluetoothAddress = new EntryTextVm(RegKey.BluetoothAddress, TeltaNorRes.IDS_Stg_BluetoothAddress);
        public SwitchVm _vmUseICPPower = new SwitchVm(RegKey.UseICPPower, TeltaNorRes.IDS_Stg_UseICPPower);
        /// <summary>
        /// The label comes from ResTodo rather than TeltaNorRes, unlike every other item here.
        /// </summary>
        public PickerIntVm _vmBluetoothPacketSize = new PickerIntVm(RegKey.BluetoothPacketSize, ResTodo.IDS_Stg_BluetoothPacketSize);
        // Scanner
        public SwitchVm _vmEnableDeviceScanButton = new SwitchVm(RegKey.EnableDeviceScanButton, TeltaNorRes.IDS_Stg_EnableDeviceScanButton);
        public SwitchVm _vmEnableNfcRfid = new SwitchVm(RegKey.EnableNfcRfid, TeltaNorRes.IDS_Stg_EnableNfcRfid);
        public PickerGuidVm _vmSoftButtonScannerType = new PickerGuidVm(RegKey.SoftButtonScannerType, TeltaNorRes.IDS_Stg_SoftButtonScannerType);
        // Security
        public SwitchVm _vmPinRequired = new SwitchVm(RegKey.PinRequired, TeltaNorRes.IDS_Stg_PinRequired);
        public PickerGuidVm _vmSigninMethod = new PickerGuidVm(RegKey.SigninMethod, TeltaNorRes.IDS_Stg_SigninMethod);
        // Advanced
        public EntryIntVm _vmSqlServerQueryTimeout = new EntryIntVm(RegKey.SqlServerQueryTimeout, TeltaNorRes.IDS_Stg_SqlServerQueryTimeout);
        /// <summary>
        /// Chunk sizes and timeouts in this group are EntryIntVm items, so they get no preset
        /// choice list in the constructor, unlike the PickerIntVm items.
        /// </summary>
        public EntryIntVm _vmUploadMaximumChunkSize = new EntryIntVm(RegKey.UploadMaximumChunkSize, TeltaNorRes.IDS_Stg_UploadMaximumChunkSize);
        public SwitchVm _vmUploadFileAsynchronously = new SwitchVm(RegKey.UploadFileAsynchronously, TeltaNorRes.IDS_Stg_UploadFileAsynchronously);
        public EntryIntVm _vmDownloadMaximumChunkSize = new EntryIntVm(RegKey.DownloadMaximumChunkSize, TeltaNorRes.IDS_Stg_DownloadMaximumChunkSize);
        public SwitchVm _vmDownloadFileAsynchronously = new SwitchVm(RegKey.DownloadFileAsynchronously, TeltaNorRes.IDS_Stg_DownloadFileAsynchronously);
        public EntryIntVm _vmWebClientTimeout = new EntryIntVm(RegKey.WebClientTimeout, TeltaNorRes.IDS_Stg_WebClientTimeout);
        /// <summary>
        /// Although it is a status item, _vmWebService is the one non-picker that receives an
        /// ItemList, from LoadGroup_WebService, before InitAll runs.
        /// </summary>
        public StatusVm _vmWebService = new StatusVm(RegKey.WebService, TeltaNorRes.IDS_Stg_WebService);
        /// <summary>
        /// The field name says MobileUsers, but the key is RegKey.ManageMobileUsers and InitAll
        /// reads AppReg.ManageMobileUsers, so a search by key name will not turn up this field by
        /// its own name.
        /// </summary>
        public TextVm _vmMobileUsers = new TextVm(RegKey.ManageMobileUsers, TeltaNorRes.IDS_Stg_MobileUsers);
        public SwitchVm _vmUseAliasInCollectedBy = new SwitchVm(RegKey.UseAliasInCollectedBy, TeltaNorRes.IDS_Stg_UseAliasInCollectedBy);
        // Logging
        public EntryIntVm _vmMaximumLogFileSize = new EntryIntVm(RegKey.MaximumLogFileSize, TeltaNorRes.IDS_Stg_MaximumLogFileSize);
        public SwitchVm _vmTrace = new SwitchVm(RegKey.Trace, TeltaNorRes.IDS_Stg_Trace);
        /// <summary>
        /// The three TextVm items (mobile users, log viewer, about) are the only ones given a
        /// ShowWhenEmpty description, at the end of the constructor.
        /// </summary>
        public TextVm _vmLogViewer = new TextVm(RegKey.LogViewer, TeltaNorRes.IDS_Stg_LogViewer);
        // Application
        public TextVm _vmAbout = new TextVm(RegKey.About, TeltaNorRes.IDS_Stg_About);
        /// <summary>
        /// The product key item has its own ProdKeyVm type, gets no choice list and is initialized
        /// last in InitAll.
        /// </summary>
        public ProdKeyVm _vmProductKey = new ProdKeyVm(RegKey.ProductKey, TeltaNorRes.IDS_Stg_ProductKey);
        #endregion Fields: Settings Items

        #region Constructor
        //====================================================
        // Constructor
        //====================================================
        public MainSettingsVm() : base()
        {
            // These four values, 12, 24, 48 and 96, are the only packet size choices; they go to
            // the list overload of LoadGroup_Integers, while the other integer pickers use the
            // three-argument overload.
            List<int> sizes = new List<int>();
            sizes.Add(12);
            sizes.Add(24);
            sizes.Add(48);
            sizes.Add(96);
            // Every choice list is assigned before InitAll is called, so each picker already holds
            // its choices when Init gives it the stored value.
            _vmFrequencyUnits.ItemList = UtilPicker.LoadGroup_FrequencyUnits();
            _vmLanguage.ItemList = UtilPicker.LoadGroup_Language();
            _vmPositionAfterScan.ItemList = UtilPicker.LoadGroup_PositionAfterScan();
            _vmNavigationAfterScan.ItemList = UtilPicker.LoadGroup_NavigationAfterScan();
            _vmThermImageLocation.ItemList = UtilPicker.LoadGroup_ThermImageLocation();
            _vmDocType.ItemList = UtilPicker.LoadGroup_DocumentType();
            _vmDocThermSource.ItemList = UtilPicker.LoadGroup_ThermographicSource();
            _vmDocFormat.ItemList = UtilPicker.LoadGroup_EntryFormat();
            // Doc digits and sensor settling time are built from the same arguments, 1, 10, 1;
            // spectrum averages differs only in the middle argument, 5.
            _vmDocDigits.ItemList = UtilPicker.LoadGroup_Integers(1, 10, 1);
            _vmStoredImageSize.ItemList = UtilPicker.LoadGroup_StoredImageSize();
            _vmTemperatureDevice.ItemList = UtilPicker.LoadGroup_TemperatureDevice();
            _vmVibrationDevice.ItemList = UtilPicker.LoadGroup_VibrationDevice();
            // Unlike the range-based calls, the Bluetooth packet size picker gets exactly the four
            // sizes listed above, in that order.
            _vmBluetoothPacketSize.ItemList = UtilPicker.LoadGroup_Integers(sizes);
            _vmSpectrumAverages.ItemList = UtilPicker.LoadGroup_Integers(1, 5, 1);
            _vmSensorSettlingTime.ItemList = UtilPicker.LoadGroup_Integers(1, 10, 1);
            _vmSoftButtonScannerType.ItemList = UtilPicker.LoadGroup_SoftButtonScannerType();
            _vmSigninMethod.ItemList = UtilPicker.LoadGroup_SigninMethod();
            _vmWebService.ItemList = UtilPicker.LoadGroup_WebService();
            // InitAll sits between the list assignments and the ShowWhenEmpty lines, so items
            // receive their values with their lists in place and the empty-state texts are set
            // last.
            InitAll();
            // ShowWhenEmpty is set after InitAll has given these items their values; the
            // descriptions come from resources, not from AppReg.
            _vmAbout.ShowWhenEmpty = TeltaNorRes.IDS_About_Description;
            _vmLogViewer.ShowWhenEmpty = TeltaNorRes.IDS_LogViewer_Description;
            _vmMobileUsers.ShowWhenEmpty = TeltaNorRes.IDS_MobileUsers_Description;
        }
        #endregion Constructor

        #region Methods
        //====================================================
        // Methods
        //====================================================
        public void ResetToDefaults()
        {
        }
        #endregion Methods

        #region Methods: Init
        //====================================================
        // Methods: Init
        //====================================================
        private void InitAll()
        {
            // General
            _vmOperatingStateRequired.Init(AppReg.OperatingStateRequired);
            // Each item is initialized from the AppReg property whose name matches its RegKey, in
            // the same group order as the field declarations, e.g. _vmFrequencyUnits, built with
            // RegKey.FrequencyUnits, takes AppReg.FrequencyUnits.
            _vmFrequencyUnits.Init(AppReg.FrequencyUnits);
            _vmLanguage.Init(AppReg.Language);
            // Point Forms
            _vmScanRequired.Init(AppReg.ScanRequired);
            _vmPositionAfterScan.Init(AppReg.PositionAfterScan);
            _vmNavigationAfterScan.Init(AppReg.NavigationAfterScan);
            _vmThermImageLocation.Init(AppReg.ThermImageLocation);
            _vmAutofillUserDefinedForms.Init(AppReg.AutofillUserDefinedForms);
            _vmShowBoundaryMessages.Init(AppReg.ShowBoundaryMessages);
            _vmDisplayInstructions.Init(AppReg.DisplayInstructions);
            _vmDisplayImage.Init(AppReg.DisplayImage);
            _vmDisplayAlert.Init(AppReg.DisplayAlert);
            _vmSkippedPointNoteRequired.Init(AppReg.SkippedPointNoteRequired);
            // Documents
            _vmDocType.Init(AppReg.DocType);
            _vmDocThermSource.Init(AppReg.DocThermSource);
            _vmDocFormat.Init(AppReg.DocFormat);
            _vmDocPrefix.Init(AppReg.DocPrefix);
            _vmDocDigits.Init(AppReg.DocDigits);
            _vmDocSuffix.Init(AppReg.DocSuffix);
            _vmDocExtension.Init(AppReg.DocExtension);
            // Images
            _vmStoredImageSize.Init(AppReg.StoredImageSize);
            // Hardware
            _vmTemperatureDevice.Init(AppReg.TemperatureDevice);
            _vmVibrationDevice.Init(AppReg.VibrationDevice);
            _vmSpectrumAverages.Init(AppReg.SpectrumAverages);
            _vmSensorSensitivity.Init(AppReg.SensorSensitivity);
            _vmSensorSettlingTime.Init(AppReg.SensorSettlingTime);
            // Liberator
            _vmBluetoothAddress.Init(AppReg.BluetoothAddress);
            _vmUseICPPower.Init(AppReg.UseICPPower);
            // The Liberator group's packet size is the only item whose choices come from a
            // hand-built list rather than a range or named group.
            _vmBluetoothPacketSize.Init(AppReg.BluetoothPacketSize);
            // Scanner
            _vmEnableDeviceScanButton.Init(AppReg.EnableDeviceScanButton);
            _vmEnableNfcRfid.Init(AppReg.EnableNfcRfid);
            _vmSoftButtonScannerType.Init(AppReg.SoftButtonScannerType);
            // Security
            _vmPinRequired.Init(AppReg.PinRequired);
            _vmSigninMethod.Init(AppReg.SigninMethod);
            // Advanced
            _vmSqlServerQueryTimeout.Init(AppReg.SqlServerQueryTimeout);
            _vmUploadMaximumChunkSize.Init(AppReg.UploadMaximumChunkSize);
            _vmUploadFileAsynchronously.Init(AppReg.UploadFileAsynchronously);
            _vmDownloadMaximumChunkSize.Init(AppReg.DownloadMaximumChunkSize);
            _vmDownloadFileAsynchronously.Init(AppReg.DownloadFileAsynchronously);
            _vmWebClientTimeout.Init(AppReg.WebClientTimeout);
            _vmWebService.Init(AppReg.WebService);
            _vmMobileUsers.Init(AppReg.ManageMobileUsers);
            _vmUseAliasInCollectedBy.Init(AppReg.UseAliasInCollectedBy);
            // Logging
            _vmMaximumLogFileSize.Init(AppReg.MaximumLogFileSize);
            _vmTrace.Init(AppReg.Trace);
            _vmLogViewer.Init(AppReg.LogViewer);
            // Application
            _vmAbout.Init(AppReg.About);
            // The product key is the last item initialized; the three ShowWhenEmpty texts are
            // assigned only after this method returns.
            _vmProductKey.Init(AppReg.ProductKey);
        }
        #endregion Methods: Init
    }
}
