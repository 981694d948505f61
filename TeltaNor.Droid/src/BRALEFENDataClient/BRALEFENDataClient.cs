/*
 * Adapts a generated SOAP proxy to the IMNTDataClient interface. Each synchronous method calls the
 * matching operation on one static proxy shared by every instance, logs any exception, and copies
 * the returned packet's fields into the client-side packet type. The ...Async wrappers run those
 * synchronous methods on the thread pool. Batch file transfer uses two static one-slot semaphores,
 * one for uploads and one for downloads. A Start call takes a slot without waiting, per-file async
 * calls are sent only while it is held, completion handlers count progress and free the slot on
 * completion or failure, and an End call blocks until then and reports whether the count reached
 * its target.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Threading;
using System.Net;

using TeltaNor.BRALEFENDataClient;

namespace TeltaNor.Droid.BRALEFENDataClient
{
    public class BRALEFENDataClient: IMNTDataClient
    {
        /// <summary>
        /// Static, so at most one download batch can run across all instances; a current count of 0
        /// means a batch holds it and 1 means it is free.
        /// </summary>
        private static SemaphoreSlim DownloadFileLock { get; set; } = new SemaphoreSlim(1);
        /// <summary>
        /// Number of files the current download batch expects; the batch is complete only when
        /// m_iDownloadFilesCompleted equals it exactly.
        /// </summary>
        private int m_iDownloadFilesTotal = 0;
        /// <summary>
        /// Incremented under DownloadCritSec by the completion handler, and only after a file has
        /// been written.
        /// </summary>
        private int m_iDownloadFilesCompleted = 0;
        /// <summary>
        /// Folder that downloaded files are written into; IsPathInFolder rejects any target name
        /// that resolves outside it.
        /// </summary>
        private string m_strRouteFolder = string.Empty;
        /// <summary>
        /// Serializes counter updates and failure handling in download completions, which can
        /// resume on different thread-pool threads after their awaited file write.
        /// </summary>
        private readonly object DownloadCritSec = new object();
        /// <summary>
        /// Holds the message of only the first failure in a batch; it is reset when a new batch
        /// starts, not when one ends, so it is still readable after EndAsyncOpDownloadFiles.
        /// </summary>
        private string m_strLastDownloadError = string.Empty;
        /// <summary>
        /// A fresh GUID for each batch, sent in every call's user state so the completion handler
        /// can drop results that belong to an earlier batch.
        /// </summary>
        private string m_strDownloadBatchID = string.Empty;
        /// <summary>
        /// Set to false after a SOAP client fault; nothing in this class sets it back to true.
        /// </summary>
        private bool m_bCanDownloadAsync = true;
        /// <summary>
        /// Byte total that the upload batch expects; the per-call ErrorCode values from the service
        /// are summed against it.
        /// </summary>
        private int m_iUploadBytesTotal = 0;
        private int m_iUploadBytesCompleted = 0;
        private readonly object UploadCritSec = new object();
        private string m_strLastUploadError = string.Empty;
        private string m_strUploadBatchID = string.Empty;
        private bool m_bCanUploadAsync = true;
        /// <summary>
        /// Static like DownloadFileLock, so uploads and downloads are each limited to one batch
        /// independently of one another.
        /// </summary>
        private static SemaphoreSlim UploadFileLock { get; set; } = new SemaphoreSlim(1);



        /// <summary>
        /// Because the proxy is static, this sets the URL for every instance and the most recently
        /// constructed client wins; Initialize(settings) overwrites it again.
        /// </summary>
        public BRALEFENDataClient(string strUrl = "http://localhost/BRALEFENDataService/BRALEFENDataService.asmx")
        {
            bralefenDataService.Url = strUrl;
        }

        /// <summary>
        /// One proxy shared by all instances; its CookieContainer keeps cookies across calls, and
        /// with PreAuthenticate off, credentials are sent only after the server answers with an
        /// authentication challenge.
        /// </summary>
        private static TeltaNor.Droid.BRALEFENDataService.BRALEFENDataService bralefenDataService = new TeltaNor.Droid.BRALEFENDataService.BRALEFENDataService() { CookieContainer = new CookieContainer(), PreAuthenticate = false };

        #region IMNTDataClient
        /// <summary>
        /// Starts from a freshly constructed packet so that, if the call throws, a wrapper can
        /// still be built from that default packet rather than from a null reference; the exception
        /// is logged and never reaches the caller.
        /// </summary>
        public BoolPacket Initialize()
        {
            TeltaNor.Droid.BRALEFENDataService.BoolPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.BoolPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient Initialize.");
                oPacket = bralefenDataService.Initialize();
                App.Logger.Trace("BRALEFENDataClient Initialize succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                // oPacket still holds the pre-call packet here, because the assignment never ran
                // when the service call threw.
                if (oPacket.message != null && oPacket.message.Length > 0)
                { 
                    App.Logger.Log(oPacket.message, true);
                }
            }
            // Field-by-field copy from the proxy's generated packet class to the interface's
            // packet class; they are distinct types with the same name, so no cast is possible.
            TeltaNor.BRALEFENDataClient.BoolPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.BoolPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// Exceptions are logged and swallowed, so the caller cannot tell whether the service call
        /// went through.
        /// </summary>
        public void UnInitialize()
        {
            try
            {
                App.Logger.Trace("BRALEFENDataClient Uninitialize.");
                bralefenDataService.UnInitialize();
                App.Logger.Trace("BRALEFENDataClient Uninitialize succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Same pattern as Initialize: call, log on failure, and copy into the interface's
        /// StringPacket.
        /// </summary>
        public StringPacket GetDatabaseList()
        {
            TeltaNor.Droid.BRALEFENDataService.StringPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.StringPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient GetDatabaseList.");
                oPacket = bralefenDataService.GetDatabaseList();
                App.Logger.Trace("BRALEFENDataClient GetDatabaseList succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.StringPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.StringPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// nTimeout is forwarded as an argument of the service operation; it does not change the
        /// proxy's own HTTP Timeout.
        /// </summary>
        public StringPacket GetMobileUserList(int nTimeout)
        {
            TeltaNor.Droid.BRALEFENDataService.StringPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.StringPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient GetMobileUserList.");
                oPacket = bralefenDataService.GetMobileUserList(nTimeout);
                App.Logger.Trace("BRALEFENDataClient GetMobileUserList succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.StringPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.StringPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// Calls the service's LogIn operation; if it throws, the caller gets a wrapper built from
        /// the default packet.
        /// </summary>
        public BoolPacket Login(string strDatabase)
        {
            TeltaNor.Droid.BRALEFENDataService.BoolPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.BoolPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient Login.");
                oPacket = bralefenDataService.LogIn(strDatabase);
                App.Logger.Trace("BRALEFENDataClient Login succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.BoolPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.BoolPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// Forwards all seven arguments unchanged and in the same order, including strSql, to the
        /// service's GetGenericList.
        /// </summary>
        public StringPacket GetGenericList(
            string strDBName,
            int iMaxRecords,
            string strObjectId,
            string strSql,
            int nTimeout,
            string strLanguage,
            bool bAdmin)
        {
            TeltaNor.Droid.BRALEFENDataService.StringPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.StringPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient GetGenericList.");
                oPacket = bralefenDataService.GetGenericList(
                    strDBName,
                    iMaxRecords,
                    strObjectId,
                    strSql,
                    nTimeout,
                    strLanguage,
                    bAdmin);
                App.Logger.Trace("BRALEFENDataClient GetGenericList succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.StringPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.StringPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// Unlike the other synchronous methods, a call that throws here is turned into an explicit
        /// failure packet rather than the default one.
        /// </summary>
        public StringPacket ExportRoute(
            string strDBName,
            string strRoute,
            string strDriver,
            uint iDownloadMethod,
            int iMaxFileSize,
            bool bDownloadEmptyRoute)
        {
            TeltaNor.Droid.BRALEFENDataService.StringPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.StringPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient ExportRoute.");
                oPacket = bralefenDataService.ExportRoute(
                    strDBName,
                    strRoute,
                    strDriver,
                    iDownloadMethod,
                    iMaxFileSize,
                    bDownloadEmptyRoute);
                App.Logger.Trace("BRALEFENDataClient ExportRoute succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
                oPacket.bSucceed = false;
                // GetCurrentMethod resolves to this method, so the name is ExportRoute even when
                // reached through ExportRouteAsync.
                oPacket.requestedFunc = MethodBase.GetCurrentMethod().Name;
                oPacket.message = ex.Message;
                // 1000 is set by this client for a call that threw; it does not come from the
                // service.
                oPacket.ErrorCode = 1000;
                oPacket.value = null;
            }
            TeltaNor.BRALEFENDataClient.StringPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.StringPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// Forwards thirteen arguments in order to the service's ImportRoute; a call that throws
        /// yields the default packet, unlike ExportRoute.
        /// </summary>
        public BoolPacket ImportRoute(
            string strDBName,
            string strImportDirectory,
            string strDriver,
            uint iDownloadMethod,
            int iMaxFileSize,
            string strReadingUserIDPrefix,
            string strReadingUserIDSuffix,
            string strImageDirectory,
            string strDocumentDirectory,
            bool bUpdateDueStatuses,
            bool bGenerateWorkOrd,
            string strWorkOrdStart,
            string strWorkOrdEnd)
        {
            TeltaNor.Droid.BRALEFENDataService.BoolPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.BoolPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient ImportRoute.");
                oPacket = bralefenDataService.ImportRoute(
                    strDBName,
                    strImportDirectory,
                    strDriver,
                    iDownloadMethod,
                    iMaxFileSize,
                    strReadingUserIDPrefix,
                    strReadingUserIDSuffix,
                    strImageDirectory,
                    strDocumentDirectory,
                    bUpdateDueStatuses,
                    bGenerateWorkOrd,
                    strWorkOrdStart,
                    strWorkOrdEnd);
                App.Logger.Trace("BRALEFENDataClient ImportRoute succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.BoolPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.BoolPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// strRoutes is passed through as one string; any splitting into routes happens on the
        /// service side of the call.
        /// </summary>
        public StringPacket CreateImportRouteDirectory(
            string strDBName,
            string strRoutes,
            string strDriver)
        {
            TeltaNor.Droid.BRALEFENDataService.StringPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.StringPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient CreateImportRouteDirectory.");
                oPacket = bralefenDataService.CreateImportRouteDirectory( 
                    strDBName,
                    strRoutes,
                    strDriver);
                App.Logger.Trace("BRALEFENDataClient CreateImportRouteDirectory succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.StringPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.StringPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// Single synchronous download with no disk write and no trace logging; only failures are
        /// logged.
        /// </summary>
        public ByteArrayPacket DownloadFile(
            string strDBName,
            string strFileName)
        {
            TeltaNor.Droid.BRALEFENDataService.ByteArrayPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.ByteArrayPacket();
            try
            {
                oPacket = bralefenDataService.DownloadFile(
                    strDBName,
                    strFileName);
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.ByteArrayPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.ByteArrayPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            // Byte packets carry Buffer and Status in place of the Value field of the other packet
            // types.
            oWrpPacket.Buffer = oPacket.buffer;
            oWrpPacket.Status = oPacket.status;

            return oWrpPacket;
        }
        /// <summary>
        /// Sends the whole byte array in one SOAP call and, like DownloadFile, logs only on
        /// failure.
        /// </summary>
        public BoolPacket UploadFile(
            string strDBName,
            [XmlElement(DataType = "base64Binary")] byte[] byteFile,
            string strFileName)
        {
            TeltaNor.Droid.BRALEFENDataService.BoolPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.BoolPacket();
            try
            {
                oPacket = bralefenDataService.UploadFile(
                    strDBName,
                    byteFile,
                    strFileName);
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.BoolPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.BoolPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        /// <summary>
        /// bRecursive is passed unchanged to the service's DeleteDirectory.
        /// </summary>
        public BoolPacket DeleteDirectory(
            string strDBName,
            string strDirectory,
            bool bRecursive)
        {
            TeltaNor.Droid.BRALEFENDataService.BoolPacket oPacket = new TeltaNor.Droid.BRALEFENDataService.BoolPacket();
            try
            {
                App.Logger.Trace("BRALEFENDataClient DeleteDirectory.");
                oPacket = bralefenDataService.DeleteDirectory(
                    strDBName,
                    strDirectory,
                    bRecursive);
                App.Logger.Trace("BRALEFENDataClient DeleteDirectory succeeded.");
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                if (oPacket.message != null && oPacket.message.Length > 0)
                {
                    App.Logger.Log(oPacket.message, true);
                }
            }
            TeltaNor.BRALEFENDataClient.BoolPacket oWrpPacket = new TeltaNor.BRALEFENDataClient.BoolPacket();
            oWrpPacket.Succeed = oPacket.bSucceed;
            oWrpPacket.RequestedFunc = oPacket.requestedFunc;
            oWrpPacket.Message = oPacket.message;
            oWrpPacket.ErrorCode = oPacket.ErrorCode;
            oWrpPacket.Value = oPacket.value;

            return oWrpPacket;
        }
        #endregion IMNTDataClient

        /// <summary>
        /// Configures the shared proxy first, so the service's Initialize call already goes out
        /// with the new timeout, credentials and URL.
        /// </summary>
        public BoolPacket Initialize(BRALEFENDataServiceSettings settings)
        {
            // A positive AppReg.WebClientTimeout is used as is; zero or a negative value falls
            // back to Timeout.Infinite (-1), and requests then never time out.
            bralefenDataService.Timeout = (AppReg.WebClientTimeout > 0) ? AppReg.WebClientTimeout : Timeout.Infinite;
            // ServicePointManager is process-wide, so this callback decides certificate acceptance
            // for every request that goes through it in the app, not only for this service.
            ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            if (settings.UseDefaultUserCredentials)
            {
                bralefenDataService.Credentials = CredentialCache.DefaultCredentials;
            }
            else
            {
                // Registers the same user under five authentication schemes for the service URL,
                // so whichever scheme the server challenges with finds a credential; Digest is
                // registered without the domain.
                CredentialCache cc = new CredentialCache();
                cc.Add(new Uri(settings.BRALEFENDataServiceURL), "Kerberos",
                    new NetworkCredential(settings.UserName, settings.UserPswd, settings.Domain));
                cc.Add(new Uri(settings.BRALEFENDataServiceURL), "Ntlm",
                    new NetworkCredential(settings.UserName, settings.UserPswd, settings.Domain));
                cc.Add(new Uri(settings.BRALEFENDataServiceURL), "Negotiate",
                    new NetworkCredential(settings.UserName, settings.UserPswd, settings.Domain));
                cc.Add(new Uri(settings.BRALEFENDataServiceURL), "Digest",
                    new NetworkCredential(settings.UserName, settings.UserPswd));
                cc.Add(new Uri(settings.BRALEFENDataServiceURL), "Basic",
                    new NetworkCredential(settings.UserName, settings.UserPswd, settings.Domain));
                bralefenDataService.Credentials = cc;
            }
            // The credentials above are keyed by this same URL; the cache returns them only for
            // requests whose URI matches that prefix.
            bralefenDataService.Url = settings.BRALEFENDataServiceURL;

            return Initialize();
        }

        /// <summary>
        /// Accepts a certificate only when validation reported no policy errors, so a name
        /// mismatch, an untrusted chain or a missing certificate each leads to rejection.
        /// </summary>
        public Boolean ValidateServerCertificate(
            object sender, 
            System.Security.Cryptography.X509Certificates.X509Certificate certificate, 
            System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors != System.Net.Security.SslPolicyErrors.None)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The call is only issued while a download batch holds the lock. The result always comes
        /// back through BralefenDataService_DownloadFileCompleted and never from this method, which
        /// always returns null.
        /// </summary>
        public async Task<ByteArrayPacket> DownloadFileAsync(
			string strDBName,
			string strFileName)
		{
            // The batch ID is passed in the user state so the completion handler can ignore
            // results that belong to an earlier batch; the file name keeps the state unique to each
            // outstanding call, as InvokeAsync requires.
            if (HasDownloadFileLock())
                bralefenDataService.DownloadFile1Async(
			        strDBName,
			        strFileName,
                    m_strDownloadBatchID + "|" + strFileName);

            // The task is already complete, so awaiting it never suspends, and the caller gets
            // null back at once, before the download has finished.
            return await Task.FromResult((ByteArrayPacket)null);
        }
        /// <summary>
        /// The call is only issued while an upload batch holds the lock. Progress is reported
        /// through BralefenDataService_UploadFileCompleted, and this method always returns null.
        /// </summary>
        public async Task<BoolPacket> UploadFileAsync(
			string strDBName, 
			[XmlElement(DataType = "base64Binary")] byte[] byteFile,
			string strFileName)
		{
            // Does nothing when no upload batch holds the lock, so a call made outside a Start/End
            // pair sends nothing.
            if (HasUploadFileLock())
                bralefenDataService.UploadFile1Async(
			        strDBName,
			        byteFile,
			        strFileName,
                    m_strUploadBatchID + "|" + strFileName);

            return await Task.FromResult((BoolPacket)null);
        }

        /// <summary>
        /// This wrapper and the ones below move the blocking SOAP call onto a thread-pool thread
        /// with Task.Run; all of them use the same static proxy.
        /// </summary>
        public async Task<BoolPacket> InitializeAsync()
        {
            return await Task.Run(() => Initialize());
        }
        public async Task<BoolPacket> InitializeAsync(BRALEFENDataServiceSettings settings)
        {
            return await Task.Run(() => Initialize(settings));
        }
        public async Task UnInitializeAsync()
        {
            await Task.Run(() => UnInitialize());
        }
        public async Task<StringPacket> GetDatabaseListAsync()
        {
            return await Task.Run(() => GetDatabaseList());
        }
        public async Task<BoolPacket> LoginAsync(string strDatabase)
        {
            return await Task.Run(() => Login(strDatabase));
        }
        public async Task<StringPacket> GetGenericListAsync(
            string strDBName,
            int iMaxRecords,
            string strObjectId,
            string strSql,
            int nTimeout,
            string strLanguage,
            bool bAdmin)
        {
            return await Task.Run(() => GetGenericList(strDBName, iMaxRecords, strObjectId, strSql, nTimeout, strLanguage, bAdmin));
        }
        public async Task<StringPacket> ExportRouteAsync(
            string strDBName,
            string strRoute,
            string strDriver,
            uint iDownloadMethod,
            int iMaxFileSize,
            bool bDownloadEmptyRoute)
        {
            return await Task.Run(() => ExportRoute(strDBName, strRoute, strDriver, iDownloadMethod, iMaxFileSize, bDownloadEmptyRoute));
        }
        public async Task<BoolPacket> ImportRouteAsync(
            string strDBName,
            string strImportDirectory,
            string strDriver,
            uint iDownloadMethod,
            int iMaxFileSize,
            string strReadingUserIDPrefix,
            string strReadingUserIDSuffix,
            string strImageDirectory,
            string strDocumentDirectory,
            bool bUpdateDueStatuses,
            bool bGenerateWorkOrd,
            string strWorkOrdStart,
            string strWorkOrdEnd)
        {
            return await Task.Run(() => ImportRoute(strDBName, strImportDirectory, strDriver, iDownloadMethod, iMaxFileSize,
                strReadingUserIDPrefix, strReadingUserIDSuffix, strImageDirectory, strDocumentDirectory,
                bUpdateDueStatuses, bGenerateWorkOrd, strWorkOrdStart, strWorkOrdEnd));
        }
        public async Task<StringPacket> CreateImportRouteDirectoryAsync(
            string strDBName,
            string strRoutes,
            string strDriver)
        {
            return await Task.Run(() => CreateImportRouteDirectory(strDBName, strRoutes, strDriver));
        }
        public async Task<BoolPacket> DeleteDirectoryAsync(
            string strDBName,
            string strDirectory,
            bool bRecursive)
        {
            return await Task.Run(() => DeleteDirectory(strDBName, strDirectory, bRecursive));
        }
        public async Task<StringPacket> GetMobileUserListAsync(int nTimeout)
        {
            return await Task.Run(() => GetMobileUserList(nTimeout));
        }

        #region Asynchronous operations
		/// <summary>
		/// Wait(0) returns at once, so starting a batch while another runs yields false instead of
		/// blocking. Example: for a 3000-byte batch, completions reporting 1024, 1024 and 952 bring
		/// the count to 3000 and release the lock.
		/// </summary>
		public bool StartAsyncOpUploadFiles(int iUploadBytesTotal)
        {
            bool bStarted = false;

            if (GetUploadFileLock())
            {
                InitUploadFileParams(iUploadBytesTotal);
                bStarted = true;
            }

            return bStarted;
        }
        /// <summary>
        /// Blocks until the handler frees the lock, either because the total was reached or because
        /// a failure cancelled the batch, then tells these apart by comparing counts. If Start
        /// returned false, this still waits for whichever batch holds the static lock.
        /// </summary>
        public bool EndAsyncOpUploadFiles()
        {
            WaitUploadFileLock();

            bool bResult = (m_iUploadBytesCompleted == m_iUploadBytesTotal);
            // Clearing after the wait unsubscribes the handler and empties the batch ID, so late
            // completions from this batch are not counted.
            ClearUploadFileParams();

            return bResult;
        }
        private void CancelAsyncOpUploadFiles()
        {
            ReleaseUploadFileLock();
        }
        /// <summary>
        /// Runs only after the lock was taken; it pairs with ClearUploadFileParams, which removes
        /// the same handler again.
        /// </summary>
        private void InitUploadFileParams(int iUploadBytesTotal)
        {
            m_iUploadBytesCompleted = 0;
            m_iUploadBytesTotal = iUploadBytesTotal;
            // Format "N" gives 32 hex digits with no separators, so the ID contains no '|' and
            // splitting the user state on '|' recovers it intact.
            m_strUploadBatchID = Guid.NewGuid().ToString("N");
            m_strLastUploadError = string.Empty;
            bralefenDataService.UploadFile1Completed += 
                new TeltaNor.Droid.BRALEFENDataService.UploadFile1CompletedEventHandler(BralefenDataService_UploadFileCompleted);
        }
        private void ClearUploadFileParams()
        {
            m_iUploadBytesCompleted = 0;
            m_iUploadBytesTotal = 0;
            m_strUploadBatchID = string.Empty;
            // Removing a newly created delegate works because delegates compare equal when they
            // have the same target instance and method.
            bralefenDataService.UploadFile1Completed -=
                new TeltaNor.Droid.BRALEFENDataService.UploadFile1CompletedEventHandler(BralefenDataService_UploadFileCompleted);
        }
        private bool GetUploadFileLock()
        {
            return UploadFileLock.Wait(0);
        }
        /// <summary>
        /// Releases only while the slot is taken; SemaphoreSlim(1) has no maximum count, so an
        /// unguarded second Release would raise the count to 2 and admit two batches at once.
        /// </summary>
        private static void ReleaseUploadFileLock()
        {
            if (UploadFileLock.CurrentCount < 1)
                UploadFileLock.Release();
        }
        /// <summary>
        /// Waits for the slot and hands it back immediately; this only observes that the batch has
        /// ended and does not hold the lock afterwards.
        /// </summary>
        private void WaitUploadFileLock()
        {
            UploadFileLock.Wait();
            UploadFileLock.Release();
        }
        /// <summary>
        /// True while any upload batch, from any instance, holds the static lock.
        /// </summary>
        private bool HasUploadFileLock()
        {
            return (UploadFileLock.CurrentCount < 1);
        }
      

        /// <summary>
        /// Called when an invocation of UploadFile1Async completes.
        /// </summary>
        private void BralefenDataService_UploadFileCompleted(
            object sender,
            TeltaNor.Droid.BRALEFENDataService.UploadFile1CompletedEventArgs e)
        {
            // Ignores completions that arrive when no batch is active, or whose user-state prefix
            // names a different batch; the user state has the form "batchID|fileName".
            if ((HasUploadFileLock()) && ((e.UserState as string)?.Split('|')[0] == m_strUploadBatchID))
            {
                bool bSuccess = false;
                Exception oEx = null;
                try
                {
                    if (e.Error == null)
                    {
                        // Success
                        lock (UploadCritSec)
                        {
                            TeltaNor.Droid.BRALEFENDataService.BoolPacket oBoolPacket = e.Result;

                            // A response counts only if it is present, its value is true and the
                            // batch is not yet complete; otherwise bSuccess stays false and the
                            // finally block cancels the batch even though no exception occurred.
                            if ((oBoolPacket != null) &&
                                (m_iUploadBytesCompleted < m_iUploadBytesTotal) &&
                                (oBoolPacket != null) &&
                                (oBoolPacket.value))
                            {
                                // ErrorCode is treated as the number of bytes the service
                                // confirmed for this call.
                                m_iUploadBytesCompleted += oBoolPacket.ErrorCode;

                                // The lock is released only when the sum lands exactly on the
                                // total; a sum that jumps past it leaves the lock held until a
                                // later completion fails the check above and cancels.
                                if (m_iUploadBytesCompleted == m_iUploadBytesTotal)
                                    ReleaseUploadFileLock();    // Upload batch succeeded

                                bSuccess = true;
                            }
                        }
                    }
                    else
                    {
                        // Failure
                        oEx = e.Error;
                    }
                }
                catch (Exception ex)
                {
                    // Anything thrown while handling the result is routed into the failure path
                    // below.
                    oEx = ex;
                }
                finally
                {
                    if (!bSuccess)
                    {
                        // Failure
                        lock (UploadCritSec)
                        {
                            if (oEx != null)
                            {
                                SoapException oSoapEx = oEx as SoapException;

                                // A SOAP client fault turns off CanUploadAsync for this instance;
                                // other errors end only the current batch.
                                if ((oSoapEx != null) && (SoapException.IsClientFaultCode(oSoapEx.Code)))
                                {
                                    m_bCanUploadAsync = false;  // No more async operations
                                }

                                // Only the first failure of a batch is stored and logged, so later
                                // failures from the same batch do not overwrite it.
                                if (string.IsNullOrEmpty(m_strLastUploadError))
                                {
                                    // Log first error
                                    m_strLastUploadError = oEx.Message;

                                    App.Logger.LogException(oEx);
                                }
                            }
                            // Runs for every failure, with or without an exception, and frees the
                            // lock so EndAsyncOpUploadFiles can return false.
                            CancelAsyncOpUploadFiles();	// Cancel upload operation
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Empty when the last batch had no exception, including a batch cancelled because a
        /// response's value was false.
        /// </summary>
        public string GetLastUploadError()
        {
            return m_strLastUploadError;
        }
        /// <summary>
        /// Stays false once a client fault has been seen in an upload completion.
        /// </summary>
        public bool CanUploadAsync()
        {
            return m_bCanUploadAsync;
        }

        /// <summary>
        /// Same protocol as the upload batch, but progress is counted in files, one per successful
        /// completion. Example: a total of 4 needs four completions, each writing its file, before
        /// the lock is released.
        /// </summary>
        public bool StartAsyncOpDownloadFiles(int iDownloadFilesTotal, string strRouteFolder)
        {
            bool bStarted = false;

            if (GetDownloadFileLock())
            {
                InitDownloadFileParams(iDownloadFilesTotal, strRouteFolder);
                bStarted = true;
            }

            return bStarted;
        }
        /// <summary>
        /// Blocks until the download batch ends, then returns true only if every expected file was
        /// written.
        /// </summary>
        public bool EndAsyncOpDownloadFiles()
        {
            WaitDownloadFileLock();

            bool bResult = (m_iDownloadFilesCompleted == m_iDownloadFilesTotal);
            ClearDownloadFileParams();

            return bResult;
        }
        private void CancelAsyncOpDownloadFiles()
        {
            ReleaseDownloadFileLock();
        }
        /// <summary>
        /// strRouteFolder is stored for the completion handler, which joins it with each file name
        /// the service returns.
        /// </summary>
        private void InitDownloadFileParams(int iDownloadFilesTotal, string strRouteFolder)
        {
            m_iDownloadFilesCompleted = 0;
            m_iDownloadFilesTotal = iDownloadFilesTotal;
            m_strRouteFolder = strRouteFolder;
            m_strDownloadBatchID = Guid.NewGuid().ToString("N");
            m_strLastDownloadError = string.Empty;
            bralefenDataService.DownloadFile1Completed += 
                new TeltaNor.Droid.BRALEFENDataService.DownloadFile1CompletedEventHandler(BralefenDataService_DownloadFileCompleted);
        }
        private void ClearDownloadFileParams()
        {
            m_iDownloadFilesCompleted = 0;
            m_iDownloadFilesTotal = 0;
            m_strRouteFolder = string.Empty;
            m_strDownloadBatchID = string.Empty;
            bralefenDataService.DownloadFile1Completed -=
                new TeltaNor.Droid.BRALEFENDataService.DownloadFile1CompletedEventHandler(BralefenDataService_DownloadFileCompleted);
        }
        private bool GetDownloadFileLock()
        {
            return DownloadFileLock.Wait(0);
        }
        private static void ReleaseDownloadFileLock()
        {
            if (DownloadFileLock.CurrentCount < 1)
                DownloadFileLock.Release();
        }
        private void WaitDownloadFileLock()
        {
            DownloadFileLock.Wait();
            DownloadFileLock.Release();
        }
        private bool HasDownloadFileLock()
        {
            return (DownloadFileLock.CurrentCount < 1);
        }
        /// <summary>
        /// Called when an invocation of DownloadFile1Async completes.
        /// </summary>
        private async void BralefenDataService_DownloadFileCompleted(
            object sender,
            TeltaNor.Droid.BRALEFENDataService.DownloadFile1CompletedEventArgs e)
        {
            // Declared async void, so the event source does not wait for the file write; any
            // exception inside is caught below and treated as a failed batch.
            if ((HasDownloadFileLock()) && ((e.UserState as string)?.Split('|')[0] == m_strDownloadBatchID))
            {
                bool bSuccess = false;
                Exception oEx = null;

                try
                {
                    if (e.Error == null)
                    {
                        // Success
                        TeltaNor.Droid.BRALEFENDataService.ByteArrayPacket oBytePacket = e.Result;

                        // Requires bSucceed, a positive status and a non-null buffer; any other
                        // response cancels the batch through the finally block.
                        if ((oBytePacket != null) &&
                            (oBytePacket != null) &&
                            (oBytePacket.bSucceed) &&
                            (oBytePacket.status > 0) &&
                            (oBytePacket.buffer != null))
                        {
                            // The target name comes from the packet's message field, not from the
                            // requested file name, and passes through GetWindowsFilename before it
                            // is joined to the folder.
                            string strFilename = System.IO.Path.Combine(
                                m_strRouteFolder,
                               TeltaNor.Utility.FileServices.GetWindowsFilename(oBytePacket.message));
                            // Throwing here routes into the catch, so a name that resolves outside
                            // the route folder, for example through ".." segments, cancels the
                            // whole batch before anything is written.
                            if (!IsPathInFolder(m_strRouteFolder, strFilename))
                                throw new System.IO.IOException("File name is outside the route folder.");
                            Droid.Utility.FileAccess.FileIO oFileIO = new Droid.Utility.FileAccess.FileIO();
                            // ConfigureAwait(false) lets the rest of the handler run on a pool
                            // thread, which is why the counter update below takes DownloadCritSec.
                            await oFileIO.ByteArrayToFileAsync(
                                oBytePacket.buffer,
                                strFilename).ConfigureAwait(false);

                            lock (DownloadCritSec)
                            {
                                // Counted only after the write has finished, so reaching the total
                                // means every file is already on disk.
                                m_iDownloadFilesCompleted++;

                                if (m_iDownloadFilesCompleted == m_iDownloadFilesTotal)
                                    ReleaseDownloadFileLock();	// Download batch succeeded
                            }
                            bSuccess = true;
                        }
                    }
                    else
                    {
                        // Failure
                        oEx = e.Error;
                    }
                }
                catch (Exception ex)
                {
                    oEx = ex;
                }
                finally
                {
                    if (!bSuccess)
                    {
                        // Failure
                        lock (DownloadCritSec)
                        {
                            if (oEx != null)
                            {
                                SoapException oSoapEx = oEx as SoapException;

                                // As with uploads, a client fault turns off CanDownloadAsync for
                                // this instance.
                                if ((oSoapEx != null) && (SoapException.IsClientFaultCode(oSoapEx.Code)))
                                {
                                    m_bCanDownloadAsync = false;    // No more async operations
                                }

                                if (string.IsNullOrEmpty(m_strLastDownloadError))
                                {
                                    // Log first error
                                    m_strLastDownloadError = oEx.Message;
                                    App.Logger.LogException(oEx);
                                }
                            }
                            // Frees the lock so EndAsyncOpDownloadFiles stops waiting and sees a
                            // count below the total.
                            CancelAsyncOpDownloadFiles();	// Cancel download operation
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resolves both paths to absolute form and tests for a prefix, using the current directory
        /// when the folder is empty. The added trailing separator stops a sibling from matching:
        /// with base /data/route, /data/route2/a.bin fails because /data/route/ is not its prefix.
        /// The comparison is ordinal, so a difference in letter case counts as outside.
        /// </summary>
        private static bool IsPathInFolder(string strFolder, string strPath)
        {
            string strBase = System.IO.Path.GetFullPath(string.IsNullOrEmpty(strFolder) ? "." : strFolder);
            if (!strBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                strBase += System.IO.Path.DirectorySeparatorChar;
            string strFull = System.IO.Path.GetFullPath(strPath);
            return strFull.StartsWith(strBase, StringComparison.Ordinal);
        }
        /// <summary>
        /// Reset only by the next StartAsyncOpDownloadFiles, so it remains readable after
        /// EndAsyncOpDownloadFiles returns.
        /// </summary>
        public string GetLastDownloadError()
        {
            return m_strLastDownloadError;
        }
        /// <summary>
        /// Stays false once a client fault has been seen in a download completion.
        /// </summary>
        public bool CanDownloadAsync()
        {
            return m_bCanDownloadAsync;
        }
        #endregion
    }
}
