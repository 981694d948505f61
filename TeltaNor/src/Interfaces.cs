/*
 * Declares the contracts the shared code uses to reach platform and service features: a
 * data-service client offered in both blocking and Task-based forms, plus keyboard, input, app,
 * storage, logging, barcode-scanner and device-info services, and the notification kinds and
 * setting keys passed between them. The file holds only interfaces and enums, so all behaviour and
 * state live in whatever classes implement them. The client's result packets come from the
 * BRALEFENDataClient namespace, aliased below as BRALEFENData so every signature names its packet
 * types the same way.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Syncfusion.SfImageEditor.XForms;
using Xamarin.Forms;
using BRALEFENData = TeltaNor.BRALEFENDataClient;

namespace TeltaNor
{
  #region BRALEFENDataClient
  namespace BRALEFENDataClient
  {
    /// <summary>
    /// Every blocking call in the client has a Task-returning twin with the same parameters and the
    /// same packet type, so a caller can switch between the two forms without changing arguments or
    /// how it reads the result.
    /// </summary>
    public interface IMNTDataClient
    {
      #region Operation control
      /// <summary>
      /// Start receives the number of files expected and the route folder, but End takes no
      /// arguments, so whatever Start records has to be kept by the implementation until End is
      /// called.
      /// </summary>
      bool StartAsyncOpDownloadFiles( int iDownloadFilesTotal, string strRouteFolder );
      bool EndAsyncOpDownloadFiles();

      /// <summary>
      /// Uploads are sized in bytes, while downloads are sized as a file count.
      /// </summary>
      bool StartAsyncOpUploadFiles( int iUploadBytesTotal );
      bool EndAsyncOpUploadFiles();
      #endregion

      #region Blocking calls
      BRALEFENData.BoolPacket Initialize();
      /// <summary>
      /// The parameterless overload leaves the choice of settings to the implementation; this one
      /// supplies them explicitly.
      /// </summary>
      BRALEFENData.BoolPacket Initialize( BRALEFENDataServiceSettings settings );
      void UnInitialize();
      BRALEFENData.StringPacket GetDatabaseList();
      BRALEFENData.BoolPacket Login( string strDatabase );
      BRALEFENData.StringPacket GetGenericList( string strDBName, int iMaxRecords, string strObjectId, string strSql, int nTimeout, string strLanguage, bool bAdmin );
      /// <summary>
      /// The download method is passed as an unsigned integer code, and the size limit as a plain
      /// int.
      /// </summary>
      BRALEFENData.StringPacket ExportRoute( string strDBName, string strRoute, string strDriver, uint iDownloadMethod, int iMaxFileSize, bool bDownloadEmptyRoute );
      BRALEFENData.BoolPacket ImportRoute( string strDBName, string strImportDirectory, string strDriver, uint iDownloadMethod, int iMaxFileSize, string strReadingUserIDPrefix, string strReadingUserIDSuffix, string strImageDirectory, string strDocumentDirectory, bool bUpdateDueStatuses, bool bGenerateWorkOrd, string strWorkOrdStart, string strWorkOrdEnd );
      BRALEFENData.StringPacket CreateImportRouteDirectory( string strDBName, string strRoutes, string strDriver );
      BRALEFENData.ByteArrayPacket DownloadFile( string strDBName, string strFileName );
      /// <summary>
      /// The XmlElement attribute with DataType base64Binary makes XmlSerializer write the byte
      /// array as base64 text instead of as a sequence of elements.
      /// </summary>
      BRALEFENData.BoolPacket UploadFile( string strDBName, [System.Xml.Serialization.XmlElement( DataType = "base64Binary" )] byte[] byteFile, string strFileName );
      BRALEFENData.BoolPacket DeleteDirectory( string strDBName, string strDirectory, bool bRecursive );
      BRALEFENData.StringPacket GetMobileUserList( int nTimeout );
      #endregion

      #region Unblocking calls
      /// <summary>
      /// These mirror the blocking calls one for one; UnInitializeAsync returns a bare Task because
      /// UnInitialize returns nothing.
      /// </summary>
      Task<BRALEFENData.BoolPacket> InitializeAsync();
      Task<BRALEFENData.BoolPacket> InitializeAsync( BRALEFENDataServiceSettings settings );
      Task UnInitializeAsync();
      Task<BRALEFENData.StringPacket> GetDatabaseListAsync();
      Task<BRALEFENData.BoolPacket> LoginAsync( string strDatabase );
      Task<BRALEFENData.StringPacket> GetGenericListAsync( string strDBName, int iMaxRecords, string strObjectId, string strSql, int nTimeout, string strLanguage, bool bAdmin );
      Task<BRALEFENData.StringPacket> ExportRouteAsync( string strDBName, string strRoute, string strDriver, uint iDownloadMethod, int iMaxFileSize, bool bDownloadEmptyRoute );
      Task<BRALEFENData.BoolPacket> ImportRouteAsync( string strDBName, string strImportDirectory, string strDriver, uint iDownloadMethod, int iMaxFileSize, string strReadingUserIDPrefix, string strReadingUserIDSuffix, string strImageDirectory, string strDocumentDirectory, bool bUpdateDueStatuses, bool bGenerateWorkOrd, string strWorkOrdStart, string strWorkOrdEnd );
      Task<BRALEFENData.StringPacket> CreateImportRouteDirectoryAsync( string strDBName, string strRoutes, string strDriver );
      Task<BRALEFENData.ByteArrayPacket> DownloadFileAsync( string strDBName, string strFileName );
      /// <summary>
      /// The async form carries the same base64Binary serialization attribute on the byte array as
      /// the blocking form.
      /// </summary>
      Task<BRALEFENData.BoolPacket> UploadFileAsync( string strDBName, [System.Xml.Serialization.XmlElement( DataType = "base64Binary" )] byte[] byteFile, string strFileName );
      Task<BRALEFENData.BoolPacket> DeleteDirectoryAsync( string strDBName, string strDirectory, bool bRecursive );
      Task<BRALEFENData.StringPacket> GetMobileUserListAsync( int nTimeout );
      #endregion

      #region Last error messages
      /// <summary>
      /// Download and upload each keep their own last error, so reading one does not report a
      /// failure from the other.
      /// </summary>
      string GetLastDownloadError();
      string GetLastUploadError();
      #endregion

      #region interface to determine whether it's safe to run download file/upload file asynchronously
      bool CanDownloadAsync();
      bool CanUploadAsync();
      #endregion
    }
  }
  #endregion

  #region TeltaNor
  /// <summary>
  /// Lets shared code switch a view's input on and off without depending on the concrete platform
  /// view.
  /// </summary>
  public interface IInputView
  {
    void EnableInput();
    void DisableInput();
  }

  /// <summary>
  /// Hide is 0 and Show is 1, since neither has an explicit value.
  /// </summary>
  public enum KeyboardState
  {
    Hide, Show
  }

  public interface IKeyboardManager
  {
    void HideKeyboard();
    void ShowKeyboard();
    /// <summary>
    /// The callback receives a sender object and the new keyboard state; UnregisterAction takes no
    /// argument, so it cannot name which callback to remove.
    /// </summary>
    void RegisterAction( Action<Object, KeyboardState> callback );
    void UnregisterAction();
  }

  public interface IAppManager
  {
    void Exit();
    /// <summary>
    /// Returns the package name as a string; Exit takes and returns nothing.
    /// </summary>
    string GetPackageName();
  }

  /// <summary>
  /// Notification kinds passed with MCNotifierInfo; the members have implicit values counting up
  /// from None at 0 through Log at 47.
  /// </summary>
  public enum EnumMCNotifier
  {
    None,
    PointUpdate,
    PointPageToolbarUpdate,
    EditNotePageUpdate,
    ExtDocFilenamePageUpdate,
    ThermoImagePageUpdate,
    PredefinedNotePageUpdate,
    RouteHierSearchTargetUpdate,
    RouteHierPageScrollTo,
    RouteHierPageRefresh,
    DomainSigninPageUpdate,
    DomainSigninInternal,
    RouteTransferUpdate,
    ProgressPageUpdate,
    ProgressMsgPageUpdate,
    PageClose,
    CancelOperation,
    PopupPageClose,
    PointLoad,
    PointDataEditNote,
    PointDataCollectProgress,
    PointPageLoad,
    PointDataShowChart,
    PointDataShowHistory,
    PointShowPopup,
    PointLeave,
    PointShowSkippedNotes,
    PointCollectOpen,
    PointDataConfirmCollect,
    PointDataExecuteCollect,
    PageDisplayAlert,
    BarcodeReading,
    BarcodeSearch,
    PickerPageUpdate,
    PickerPageRedraw,
    ColorPickerPageLaunch,
    WorkReqPageUpdate,
    DataServiceCmd,
    PostPageAppearing,
    RouteTransferStatistics,
    TemperatureReading,
    RouteCriteria,
    VibrProcProgress,
    DeviceConnected,
    StartupChecks,
    StartupChecksUpdate,
    InputViewUpdate,
    Log,
    /// <summary>
    /// The explicit 48 matches the next implicit value after Log, which is 47. A member inserted
    /// above this line would shift Log to 48 and share that number with MobileUsers without any
    /// compiler error, so new kinds belong below it.
    /// </summary>
    MobileUsers = 48,
  }

  public interface IMCNotifier
  {
    /// <summary>
    /// Receives a single info object, so the notifier kind and any payload travel together in
    /// MCNotifierInfo.
    /// </summary>
    void Notify( MCNotifierInfo oInfo );
  }

  /// <summary>
  /// No access modifier is given, so this and the cell interface are internal to the assembly.
  /// </summary>
  interface IPointDataBaseView
  {
    /// <summary>
    /// A default parameter value on an interface member is bound at compile time from the type the
    /// call is made through, so a call through a concrete class uses that class's default, not this
    /// false.
    /// </summary>
    void UpdateView( bool bReset = false );
  }

  interface IPointDataBaseCell
  {
    void UpdateView();
  }

  /// <summary>
  /// The overload is chosen by the type of the default value. Get("k", 0) resolves to the int form,
  /// Get("k", 0L) to the long form and Get("k", null) to the string form, because null converts to
  /// none of the other parameter types. Every member defaults bSharedLocal to true.
  /// </summary>
  public interface IStorageSettings
  {
    bool Get( string strKey, bool bDefault, bool bSharedLocal = true );
    void Set( string strKey, bool bValue, bool bSharedLocal = true );
    int Get( string strKey, int iDefault, bool bSharedLocal = true );
    void Set( string strKey, int iValue, bool bSharedLocal = true );
    long Get( string strKey, long lDefault, bool bSharedLocal = true );
    void Set( string strKey, long lValue, bool bSharedLocal = true );
    Guid Get( string strKey, Guid oDefault, bool bSharedLocal = true );
    void Set( string strKey, Guid oValue, bool bSharedLocal = true );
    string Get( string strKey, string strDefault, bool bSharedLocal = true );
    void Set( string strKey, string strValue, bool bSharedLocal = true );
    void Remove( string strKey, bool bSharedLocal = true );

    /// <summary>
    /// The secure store is separate from the plain Get and Set overloads and handles only strings.
    /// Reading and writing are asynchronous, removal is synchronous and reports its outcome as a
    /// bool, and all three take the same bLargeData and bSharedLocal flags.
    /// </summary>
    Task<string> GetSecureAsync( string strKey, bool bLargeData = false, bool bSharedLocal = true );
    Task SetSecureAsync( string strKey, string strValue, bool bLargeData = false, bool bSharedLocal = true );
    bool RemoveSecure( string strKey, bool bLargeData = false, bool bSharedLocal = true );
  }

  namespace Logger
  {
    /// <summary>
    /// Appending, flushing and reading the whole log are asynchronous, while clearing is
    /// synchronous.
    /// </summary>
    public interface ILogger
    {
      Task Append( string strMsg );
      void ClearLog();
      Task Flush();
      Task<string> ReadLog();

      /// <summary>
      /// Unlike the members above, these three work on a named file rather than on the log itself.
      /// </summary>
      string ForTestOnly_LoadAllText( string filename );
      byte[] ForTestOnly_LoadAllBytes( string filename );
      void ForTestOnly_StoreAllText( string filename, string text );

    }
  }

  /// <summary>
  /// No member has an explicit value, so each key's number is its position, with
  /// OperatingStateRequired at 0. If any code stores the numeric value rather than the name,
  /// inserting a key in the middle renumbers every key after it.
  /// </summary>
  public enum RegKey
  {
    OperatingStateRequired, FrequencyUnits, Language, ScanRequired, PositionAfterScan, NavigationAfterScan, ThermImageLocation, AutofillUserDefinedForms, ShowBoundaryMessages, DisplayInstructions,
    DisplayImage, DisplayAlert, SkippedPointNoteRequired, DocType, DocThermSource, DocFormat, DocPrefix, DocDigits, DocSuffix, DocExtension,
    StoredImageSize, TemperatureDevice, VibrationDevice, SpectrumAverages, SensorSensitivity, SensorSettlingTime, BluetoothAddress, UseICPPower, BluetoothPacketSize, EnableDeviceScanButton,
    EnableNfcRfid, SoftButtonScannerType,
    PinRequired, SigninMethod, SqlServerQueryTimeout, UploadMaximumChunkSize, UploadFileAsynchronously, DownloadMaximumChunkSize, DownloadFileAsynchronously, WebClientTimeout, WebService, ManageMobileUsers,
    UseAliasInCollectedBy, MaximumLogFileSize, Trace, LogViewer, About, ProductKey, DatabaseName, WebServiceUrl, WebServiceLogin, WebServicePassword,
    RememberLogin, WebServiceDomain, UseWindowsCredentials,
    Trend_YAxisScale, Trend_LineColorS, Trend_LineWidth,
    Trend_CursorColorS, Fft_YAxisScale, Fft_LineColorS, Fft_LineWidth, Fft_CursorColorS, Twf_YAxisScale, Twf_LineColorS, Twf_LineWidth, Twf_CursorColorS, DownloadEmptyRoute,
    DownloadRoute_Responsibility, DownloadRoute_RouteGroup, GenPeriodFixed, GenerateWork, ReadingUserIDPrefix, ReadingUserIDSuffix, RouteFolder, RouteHierPageFilterOption, RouteHierPageSearch, RouteHierPageSearchTarget,
    RouteListPageSearch, RouteListPageSortOption, UpdateDueStatuses, PhotoCompression,
    MobileUsers, MobileUsersEx, SyncMobileUserEx, MobileUsersInitialized, HasDefaultMobileUser, SignedInUser,
    ExtDocMruNo, IsDemoRouteNeeded, InstallationUUID, Company, City, StateProv, SerialNumber, FirstLaunch, WifiCameraUrl
  }
  #endregion

  #region Utility
  namespace Utility
  {
    /// <summary>
    /// Each operation is paired with a Can property (CanCreate, CanDestroy, CanStart, CanStop,
    /// CanRequestScan, CanPutExtra), so callers can query support before calling. Start is
    /// asynchronous while Stop and Destroy return at once.
    /// </summary>
    public interface IEmbeddedBarcodeScanner
    {
      void Init();
      bool CanCreate { get; }
      bool CanDestroy { get; }
      void Destroy();

      bool CanStart { get; }
      Task Start();

      bool CanStop { get; }
      void Stop();

      string GetFilter();

      bool CanPutExtra { get; }
      /// <summary>
      /// Returns the current barcode as text, and ClearBarcode resets it.
      /// </summary>
      string ReadBarcode();
      void ClearBarcode();

      bool CanRequestScan { get; }
      void RequestScan();
    }

    /// <summary>
    /// ExprSetName is given the ExprParser itself, and the parser's computed number comes back
    /// through ExprOnCalculate as a double.
    /// </summary>
    public interface IExprParsable
    {
      string ExprGetName();
      void ExprSetName( ExprParser oParser );
      string ExprGetValue();
      /// <summary>
      /// This overload takes an index and a fallback string, both as text.
      /// </summary>
      string ExprGetValue( string strIndex, string strDefault );
      void ExprOnCalculate( double dValue );
    }
  }
  #endregion

  namespace Model
  {
    public interface IDeviceInfo
    {
      /// <summary>
      /// Returns the identifier as a string; the interface does not fix its format.
      /// </summary>
      string GetUniqueIdentifier();
    }
  }
}
