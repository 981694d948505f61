/*
 * Fetches route lists from a remote data service and moves route files between the device and that
 * service. The three list methods build a query on a SQL view and send it through
 * App.BRALEFENDataClientHelper, awaiting the async helper call on UWP and calling the synchronous
 * one on other platforms. DownloadRoute asks the server to export a route, finds and caches a DB
 * version the server accepts, pulls each exported file into a new local folder, joins split files,
 * then deletes the server export folder. UploadRoute runs the other way: it gets a server import
 * directory, sends each local file whole or in numbered chunks, then asks the server to import it.
 * Each public method first resets LastMessage and LastRouteHadNoPoints, so after a call they
 * describe only that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TeltaNor.BRALEFENDataClient;
using static TeltaNor.Model.TransferStatisticsModel;
using Xamarin.Forms;

namespace TeltaNor.WebClient
{
    /// <summary>
    /// Holds no shared state apart from the cached download DB version and the two result
    /// properties, so one instance keeps that version across later DownloadRoute calls.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// Driver name passed to every export, import-directory and import request in this class.
        /// </summary>
        const string c_strDRIVERNAME = "InspectMT";
        /// <summary>
        /// Row limit passed to each generic list query.
        /// </summary>
        const int c_nMaxRecords = 20000;

        /// <summary>
        /// DB version used for exports; 0 means not yet found. DownloadRoute sets it at the first
        /// successful export that lists files, and nothing in this class clears it, so later
        /// downloads skip probing and use only that version.
        /// </summary>
        int m_iDownloadDBVersion = 0;

        #region Service methods

        /// <summary>
        /// Filters on the optional Guid arguments: both null returns all routes, only a group
        /// filters by group, only a responsibility filters by responsibility, and both apply the
        /// two conditions together. A non-null argument that is not a boxed Guid, such as a Guid
        /// written as a string, throws ArgumentException instead of being parsed.
        /// </summary>
        public async Task<StringPacket> GetRouteList(string strDatabase, object oRouteGroup,
            object oRouteResponsibility)
        {
            // Reset here so that the properties read after this call reflect only this call, not
            // an earlier download or upload.
            LastMessage = string.Empty;
            LastRouteHadNoPoints = false;

            // Selects every column of the route view; rows are ordered by szID.
            var sql = new RalreTec.MNTSQLStatement("[MaintApp].[vwPointRoute]", RalreTec.MNTSQLStatement.enSqlType.eSqlType_View, "*");
            sql.AddOrderBy("szID", true);

            // If both optional arguments are null, just return all routes.
            if (oRouteResponsibility == null )
            {
                // Responsibility is null here, so only the group filter can apply.
                if (oRouteGroup != null)
                {
                    if (oRouteGroup is Guid)
                    {
                        var gRouteGroup = (Guid)oRouteGroup;
                        sql.AddWhere("gRouteGroup", "=", gRouteGroup, false, false);
                    }
                    else
                    {
                        // Rejects any group value that is not a Guid, even while responsibility is
                        // null.
                        throw new ArgumentException("Invalid argument.", "oRouteGroup");
                    }
                }
                // else, we just need all routes.
            }
            else if (oRouteResponsibility is Guid)
            {
                // Unboxing is safe because the is-check above matched.
                var gRouteResponsibility = (Guid) oRouteResponsibility;

                // If group filter was null, just return routes owned by responsibility.
                if (oRouteGroup == null)
                {
                    // Responsibility given and group null, so only routes with this responsibility
                    // are returned.
                    sql.AddWhere("gRouteResponsibility", "=", gRouteResponsibility, false, false);
                }
                else if (oRouteGroup is Guid)
                {
                    var gRouteGroup = (Guid)oRouteGroup;

                    // else, AND them:
                    sql.AddWhere("gRouteGroup", "=", gRouteGroup, true, false);
                    // Both conditions are added here with the fourth argument true, unlike the
                    // single-filter branches, which pass false.
                    sql.AddWhere("gRouteResponsibility", "=", gRouteResponsibility, true, false);
                }
                else
                {
                    // Responsibility is valid but the group has the wrong type, so the whole call
                    // is rejected.
                    throw new ArgumentException("Invalid argument.", "oRouteGroup");
                }
            }
            else
            {
                // Responsibility is non-null and not a Guid; the group argument is never examined
                // in that case.
                throw new ArgumentException("Invalid argument.", "oRouteResponsibility");
            }
                
            // On iOS, Android and any other platform the synchronous helper is called, so the
            // method finishes before it returns and hands back an already completed task; only UWP
            // awaits the network call.
            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    return await App.BRALEFENDataClientHelper.GetGenericListAsync(
                        strDatabase,
                        c_nMaxRecords,
                        sql.ObjectID,
                        sql.ToString(),
                        AppReg.SqlServerQueryTimeout,
                        "English",
                        false);

                case Device.iOS:
                case Device.Android:
                default:
                    return App.BRALEFENDataClientHelper.GetGenericList(
                        strDatabase,
                        c_nMaxRecords,
                        sql.ObjectID,
                        sql.ToString(),
                        AppReg.SqlServerQueryTimeout,
                        "English",
                        false);
            }
        }

        /// <summary>
        /// Downloads one route into a new local folder. It returns statistics whose state is
        /// Downloaded, NoPoints or Failed. LastMessage holds the reason
        /// for a failure.
        /// </summary>
        public async Task<TransferStatistics> DownloadRoute(string strDatabase, Guid gRoute, string strRouteID)
        {
            // Cleared first so that failures from earlier calls are not reported for this route.
            LastMessage = string.Empty;
            LastRouteHadNoPoints = false;
            // The setting is in kilobytes; 0 means files are not split. For example, 512 gives
            // 524288 bytes. The same value is passed to the export and to CombineSplitFiles, so
            // both sides agree on the chunk size.
            int nDownloadChunkSizeBytes = AppReg.DownloadMaximumChunkSize == 0 ? 0 : (AppReg.DownloadMaximumChunkSize * 1024);
            // Remains 0 unless the files were downloaded, joined and scanned.
            long lRouteVersion = 0;
            // Starts true so that an empty export accepted under DownloadEmptyRoute ends as
            // Downloaded with version 0.
            bool bSuccess = true;

            App.Logger.Trace($"Database <{strDatabase}> Route <{strRouteID}> PK <{gRoute}> export started.");
            StringPacket packetBucket = null;
            // Probes supported DB versions only while none has been cached.
            if (m_iDownloadDBVersion == 0)
            {
                // Candidates are tried in list order; the first one that yields files wins.
                var arrSupportedDBVersion = Service.Utility.GetSupportedDBVersion();
                // A null list gives zero iterations, so packetBucket stays null and the code below
                // takes the export-failed branch with only its generic message.
                int iDBVersionCount = arrSupportedDBVersion?.Count() ?? 0;
                for (int iDBVersionPos = 0; iDBVersionPos < iDBVersionCount; iDBVersionPos++)
                {
                    // The candidate version is passed as the iDownloadMethod argument of the
                    // export call.
                    packetBucket = await ExportRouteAsync(
                        strDatabase,
                        strRouteID,
                        c_strDRIVERNAME,
                        (uint)arrSupportedDBVersion[iDBVersionPos],
                        nDownloadChunkSizeBytes,
                        AppReg.DownloadEmptyRoute);
                    // A success with an empty file list (an empty route) does not fix the version,
                    // so the loop tries the next version and overwrites packetBucket. For example,
                    // with candidates [3, 2], if 3 fails with some other code and 2 returns files,
                    // 2 is cached.
                    if (packetBucket.Succeed && !string.IsNullOrEmpty(packetBucket.Value))
                    {
                        m_iDownloadDBVersion = arrSupportedDBVersion[iDBVersionPos];
                        break;
                    }

                    // Error code 1000 ends the probe at once, and this failed packet becomes the
                    // result handled below.
                    if (!packetBucket.Succeed && packetBucket.ErrorCode == 1000) // Invalid DB version number.
                        break;
                }
            }
            else
                packetBucket = await ExportRouteAsync(
                    strDatabase,
                    strRouteID,
                    c_strDRIVERNAME,
                    (uint)m_iDownloadDBVersion,
                    nDownloadChunkSizeBytes,
                    AppReg.DownloadEmptyRoute);

            // Covers both a null packet (nothing was tried) and a failed export; either one goes
            // to the else branch.
            if (packetBucket?.Succeed == true)
            {
                // From here the server holds export files that the finally block below tries to
                // delete.
                App.Logger.Trace($"Export files for Route <{strRouteID}> have been successfully created on server.");
                // A non-empty value is a semicolon-separated list of server file paths; an empty
                // value means the route has no points.
                if (!string.IsNullOrEmpty(packetBucket.Value))
                {
                    // The exception is held until the finally block has tried to remove the server
                    // export folder, and is then thrown again.
                    Exception exception = null;
                    // Stays empty until the file list is read; the finally block deletes on the
                    // server only when it is non-empty, so a failure before that point skips the
                    // server delete.
                    string strServerDirectory = string.Empty;
                    try
                    {

                        var fileIO = new Utility.FileAccess.FileIO();
                        var dataAccess = new Utility.FileAccess.DataAccess();

                        // Create route folder on client device
                        string strRouteFolder = dataAccess.GenerateRouteFolderName();
                        // The local folder is created before any download so that each file can be
                        // written into it.
                        dataAccess.CreateFolder(strRouteFolder);

                        // Download files list.
                        var arrFile = packetBucket.Value.Split(';');
                        // String.Split always returns at least one element (for example "a;b"
                        // gives two), so arrFile[0] exists here.
                        if (arrFile.Length > 0)
                        {
                            if (strServerDirectory.Length == 0)
                            {
                                // The server folder to delete is taken from the first listed path
                                // by calling GetWindowsParentFolder three times, so it depends on
                                // the depth of the server's export layout.
                                strServerDirectory = arrFile[0].Trim();
                                for (int i = 0; i < 3; i++)
                                    strServerDirectory = Utility.FileServices.GetWindowsParentFolder(strServerDirectory);
                            }

                            // With ConfigureAwait(false), the rest of this method may run off the
                            // UI context.
                            bSuccess = await DownloadFilesAsync(arrFile,
                                fileIO,
                                strRouteFolder,
                                strDatabase
                            ).ConfigureAwait(false);
                        }

                        if (bSuccess)
                        {
                            // The download is complete at this point, but the files may still need
                            // joining before the route can be scanned.
                            App.Logger.Trace("All files have been successfully downloaded from server.");
                            // Combine the route files first, if there were part files

                            bSuccess = await fileIO.CombineSplitFiles(nDownloadChunkSizeBytes, strRouteFolder);
                            // The version scan runs only on a folder whose split files were joined
                            // without error.
                            if (bSuccess)
                            {
                                // The value from DbCop.Scan becomes the route version in the
                                // returned statistics.
                                lRouteVersion = DbCop.Scan(strRouteFolder);
                            }
                        }
                        else
                        {
                            // Removes the partly filled local route folder so that an incomplete
                            // route is not left on the device.
                            dataAccess.DeleteFolder(strRouteFolder, true);
                            // A generic message is logged first; the helper's own last download
                            // error replaces it when there is one.
                            LastMessage = $"BRALEFENDataService failed to download files from server.";
                            App.Logger.Log(LastMessage, true);
                            if (!string.IsNullOrEmpty(App.BRALEFENDataClientHelper.GetLastDownloadError()))
                            {
                                LastMessage = App.BRALEFENDataClientHelper.GetLastDownloadError();
                                App.Logger.Log(LastMessage, true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // bSuccess is set to false, but it matters only for the completion trace,
                        // because the held exception is rethrown.
                        exception = ex;
                        bSuccess = false;
                    }
                    finally
                    {
                        // Delete export folder on server.
                        if (strServerDirectory.Length > 0)
                        {
                            // Stays null if the switch does not assign it; each branch below does
                            // assign it.
                            BoolPacket deletePacket = null;
                            // Same platform split as elsewhere: async on UWP, synchronous on every
                            // other platform.
                            switch (Device.RuntimePlatform)
                            {
                                case Device.UWP:
                                    deletePacket = await App.BRALEFENDataClientHelper.DeleteDirectoryAsync(strDatabase, strServerDirectory, true);
                                    break;
                                case Device.iOS:
                                case Device.Android:
                                default:
                                    deletePacket = App.BRALEFENDataClientHelper.DeleteDirectory(strDatabase, strServerDirectory, true);
                                    break;
                            }

                            // A failed delete is not logged and does not change the result.
                            if (deletePacket.Succeed)
                            {
                                App.Logger.Trace($"Export folder {strServerDirectory} has been deleted from server.");

                                // The completion message is logged only when the server cleanup
                                // and the whole download both succeeded.
                                if (bSuccess)
                                    App.Logger.Trace($"Database <{strDatabase}> Route <{strRouteID}> PK <{gRoute}> export completed.");
                            }
                        }
                        // The exception is rethrown after cleanup, so the caller receives it
                        // instead of statistics.
                        if (exception != null)
                            throw exception;

                    }
                }
                else
                {
                    // An empty route counts as a success only when DownloadEmptyRoute is true;
                    // otherwise it is marked NoPoints below.
                    if (!AppReg.DownloadEmptyRoute)
                    {
                        bSuccess = false;
                        // This flag is what turns a failure into the NoPoints state in the
                        // selection below.
                        LastRouteHadNoPoints = true;
                        LastMessage = $"Database <{strDatabase}> Route <{strRouteID}> PK <{gRoute}> is empty. " +
                                      $"Ignored because \"Download empty routes\" is set to FALSE.";
                        App.Logger.Log(LastMessage, false);
                    }
                }
            }
            else
            {
                // The generic export message is logged, then replaced by the server's message when
                // the packet carries one.
                LastMessage = $"BRALEFENDataService failed to export Database <{strDatabase}> Route <{strRouteID}> PK <{gRoute}>.";
                App.Logger.Log(LastMessage, true);
                if (!string.IsNullOrEmpty(packetBucket?.Message))
                {
                    App.Logger.Log(packetBucket.Message, true);
                    LastMessage = packetBucket.Message;
                }
                bSuccess = false;
            }

            // Success gives Downloaded; otherwise LastRouteHadNoPoints picks NoPoints, or else
            // Failed. For example, an empty route with the setting off gives bSuccess false and
            // the flag true, so the state is NoPoints.
            TransferStatistics.RouteTransferState eState = bSuccess ? TransferStatistics.RouteTransferState.Downloaded :
                LastRouteHadNoPoints ? TransferStatistics.RouteTransferState.NoPoints : TransferStatistics.RouteTransferState.Failed;

            // The message is empty on success; the route version is 0 unless the scan ran.
            return new TransferStatistics(strDatabase, gRoute, strRouteID, eState, bSuccess ? string.Empty : LastMessage,
                                              lRouteVersion);
        }

        /// <summary>
        /// Dispatches one export request by platform; iDownloadMethod carries the DB version being
        /// tried.
        /// </summary>
        async Task<StringPacket> ExportRouteAsync(string strDBName, string strRoute, string strDriver, uint iDownloadMethod,
            int iMaxFileSize, bool bDownloadEmptyRoute)
        {
            StringPacket packet = null;
            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    packet = await App.BRALEFENDataClientHelper.ExportRouteAsync(strDBName, strRoute, strDriver, iDownloadMethod, iMaxFileSize, bDownloadEmptyRoute);
                    break;
                case Device.iOS:
                case Device.Android:
                default:
                    packet = App.BRALEFENDataClientHelper.ExportRoute(strDBName, strRoute, strDriver, iDownloadMethod, iMaxFileSize, bDownloadEmptyRoute);
                    break;
            }
            return packet;
        }

        /// <summary>
        /// Makes up to two passes. The first pass uses the helper's async download mode when both
        /// the setting and the helper allow it; a second, one-file-at-a-time pass runs only if that
        /// failed and the helper no longer reports async ability.
        /// </summary>
        async Task<bool> DownloadFilesAsync(string[] strFilesArray, Utility.FileAccess.FileIO oFileIO,
            string strRouteFolder, string strDatabase)
        {
            bool bSuccess = false;

            // Use Async task in this first call.
            bool bUseAsync_task = AppReg.DownloadFileAsynchronously && App.BRALEFENDataClientHelper.CanDownloadAsync();
            // Pass one.
            bSuccess = await DownloadFilesAsync(strFilesArray, oFileIO, strRouteFolder, strDatabase, bUseAsync_task);

            // If we timed out on async (on first exception caught), finish this second transfer using no Async task.
            if (!bSuccess & bUseAsync_task && !App.BRALEFENDataClientHelper.CanDownloadAsync())
            {
                // Pass two downloads the whole list again, not just the files that failed.
                bSuccess = await DownloadFilesAsync(strFilesArray, oFileIO, strRouteFolder, strDatabase, false);
            }
            return bSuccess;
        }

        /// <summary>
        /// Concurrent download is used only on Android and iOS when requested; UWP and other
        /// platforms always download one file after another.
        /// </summary>
        async Task<bool> DownloadFilesAsync(string[] strFilesArray, Utility.FileAccess.FileIO oFileIO,
            string strRouteFolder, string strDatabase, bool bUseAsync_task)
        {
            bool bSuccess = true;

            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                case Device.iOS:
                    if (bUseAsync_task)
                    {
                        // The helper is given the file count and local folder before any task
                        // starts. The tasks call DownloadFileAsyncTask rather than oFileIO, so
                        // they do not write through oFileIO here.
                        if (App.BRALEFENDataClientHelper.StartAsyncOpDownloadFiles(strFilesArray.Count(), strRouteFolder))
                        {
                            // Every file's download is started before any is waited on, so they
                            // run concurrently.
                            var listTask = new List<Task>();
                            foreach (var strServerFileName in strFilesArray)
                            {
                                strServerFileName.Trim();
                                listTask.Add(DownloadFileAsyncTask(strDatabase, strServerFileName));
                            }
                            // Blocks the calling thread until every task ends.
                            Task.WaitAll(listTask.ToArray());
                            // The overall result comes from the helper's end call, not from the
                            // individual tasks, whose results are discarded.
                            bSuccess = App.BRALEFENDataClientHelper.EndAsyncOpDownloadFiles();
                        }
                    }
                    else
                    {
                        // Sequential mode: each file is awaited and written before the next, and
                        // the first failure stops the loop.
                        foreach (var strServerFileName in strFilesArray)
                        {
                            strServerFileName.Trim();
                            bSuccess = await DownloadFileAsync(oFileIO, strRouteFolder, strDatabase,
                                strServerFileName).ConfigureAwait(false);
                            if (!bSuccess)
                                break;
                        }
                    }
                    break;
                default:
                    // UWP and any other platform always download sequentially, whatever
                    // bUseAsync_task says.
                    foreach (var strServerFileName in strFilesArray)
                    {
                        strServerFileName.Trim();
                        bSuccess = await DownloadFileAsync(oFileIO, strRouteFolder, strDatabase,
                            strServerFileName).ConfigureAwait(false);
                        if (!bSuccess)
                            break;
                    }
                    break;
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns true only when the packet succeeded, Status is above 0 and Buffer is non-null. A
        /// zero-length file therefore returns false, which stops the sequential loops that call
        /// this method.
        /// </summary>
        async Task<bool> DownloadFileAsync(
            Utility.FileAccess.FileIO oFileIO,
            string strRouteFolder,
            string strDatabase,
            string strServerFileName)
        {
            bool bSuccess = false;

            ByteArrayPacket packetFileStream = null;
            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    packetFileStream = await App.BRALEFENDataClientHelper.DownloadFileAsync(strDatabase, strServerFileName).ConfigureAwait(false);
                    break;
                case Device.Android:
                case Device.iOS:
                default:
                    packetFileStream = App.BRALEFENDataClientHelper.DownloadFile(strDatabase, strServerFileName);
                    break;
            }

            if (packetFileStream != null && packetFileStream.Succeed)
            {
                if (packetFileStream.Status > 0 && packetFileStream.Buffer != null)
                {
                    // The local file keeps only the file name part of the Windows-style server
                    // path, placed inside the route folder.
                    string strRouteFile = Path.Combine(strRouteFolder, Utility.FileServices.GetWindowsFilename(strServerFileName));
                    await oFileIO.ByteArrayToFileAsync(packetFileStream.Buffer, strRouteFile).ConfigureAwait(false);
                    bSuccess = true;
                }
                // else, zero-length file.
            }

            return bSuccess;
        }

        /// <summary>
        /// Used by the concurrent path; the returned packet is ignored, and success is read later
        /// from EndAsyncOpDownloadFiles.
        /// </summary>
        async Task DownloadFileAsyncTask(
            string strDatabase,
            string strServerFileName)
        {
            await App.BRALEFENDataClientHelper.DownloadFileAsync(strDatabase, strServerFileName).ConfigureAwait(false);

        }

        /// <summary>
        /// Returns every route group with no filter, ordered by szID, using the same platform split
        /// as GetRouteList.
        /// </summary>
        public async Task<StringPacket> GetRouteGroupList(string strDatabase)
        {
            LastMessage = string.Empty;
            LastRouteHadNoPoints = false;

            var sql = new RalreTec.MNTSQLStatement("[MaintApp].[vwTblRouteGroup]", RalreTec.MNTSQLStatement.enSqlType.eSqlType_View, "*");
            sql.AddOrderBy("szID", true);

            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    return await App.BRALEFENDataClientHelper.GetGenericListAsync(
                        strDatabase,
                        c_nMaxRecords,
                        sql.ObjectID,
                        sql.ToString(),
                        AppReg.SqlServerQueryTimeout,
                        "English",
                        false);

                case Device.iOS:
                case Device.Android:
                default:
                    return App.BRALEFENDataClientHelper.GetGenericList(
                        strDatabase,
                        c_nMaxRecords,
                        sql.ObjectID,
                        sql.ToString(),
                        AppReg.SqlServerQueryTimeout,
                        "English",
                        false);
            }
        }

        /// <summary>
        /// Returns every route responsibility, ordered by nSequence rather than szID.
        /// </summary>
        public async Task<StringPacket> GetRouteResponsibilityList(string strDatabase)
        {
            LastMessage = string.Empty;
            LastRouteHadNoPoints = false;

            var sql = new RalreTec.MNTSQLStatement("[MaintApp].[vwTblListRouteResponsibility]", RalreTec.MNTSQLStatement.enSqlType.eSqlType_View, "*");
            sql.AddOrderBy("nSequence", true);

            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    return await App.BRALEFENDataClientHelper.GetGenericListAsync(
                        strDatabase,
                        c_nMaxRecords,
                        sql.ObjectID,
                        sql.ToString(),
                        AppReg.SqlServerQueryTimeout,
                        "English",
                        false);

                case Device.iOS:
                case Device.Android:
                default:
                    return App.BRALEFENDataClientHelper.GetGenericList(
                        strDatabase,
                        c_nMaxRecords,
                        sql.ObjectID,
                        sql.ToString(),
                        AppReg.SqlServerQueryTimeout,
                        "English",
                        false);
            }
        }

        /// <summary>
        /// Creates a server import directory, uploads each file in the route's local folder, then
        /// asks the server to import that directory with the given due-status and work-generation
        /// options. Exceptions during the file upload are caught and reported as a Failed result.
        /// </summary>
        public async Task<TransferStatistics> UploadRoute(
            ViewModel.RouteViewModel oRoute,
            bool bUpdateDueStatus,
            bool bGenerateWork,
            string strGenPeriodStart,
            string strGenPeriodEnd)
        {
            string strDatabase = oRoute.Database;
            // Only the last segment of the local folder path is sent, as the route folder name on
            // the server.
            string strRouteFolder = Path.GetFileName(oRoute.Folder);
            string strRouteTitle = oRoute.Title;
            // The route's version is sent to the import as the DB version.
            uint nRouteDBVersion = (uint)oRoute.Version;
            App.Logger.Trace($"Started uploading route <{strRouteTitle}> DB {strDatabase}.\n");
            bool bSuccess = true;
            LastMessage = string.Empty;
            LastRouteHadNoPoints = false;
            // Kilobytes to bytes; 0 turns chunked upload off and sends every file whole.
            int nUploadChunkSizeBytes = AppReg.UploadMaximumChunkSize == 0 ? 0 : (AppReg.UploadMaximumChunkSize * 1024);
            StringPacket packetImportDirName = null;
            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    packetImportDirName = await App.BRALEFENDataClientHelper.CreateImportRouteDirectoryAsync(
                        strDatabase, strRouteFolder, c_strDRIVERNAME);
                    break;
                case Device.iOS:
                case Device.Android:
                default:
                    packetImportDirName = App.BRALEFENDataClientHelper.CreateImportRouteDirectory(
                        strDatabase, strRouteFolder, c_strDRIVERNAME);
                    break;
            }

            // On failure, the packet's message becomes LastMessage in the else branch at the end.
            if (packetImportDirName.Succeed)
            {
                string strImportDir = packetImportDirName.Value;
                // A successful reply with a blank directory name is treated as a failure, and
                // nothing is uploaded.
                if (string.IsNullOrEmpty(strImportDir))
                {
                    bSuccess = false;
                    LastMessage = "Import route directory name is blank.";
                    App.Logger.Log(LastMessage, true);
                }
                else
                {
                    try
                    {
                        var dataAccess = new Utility.FileAccess.DataAccess();
                        // The server folder is the import directory, then AppDataPath, then the
                        // route folder name, joined with Windows separators.
                        var strIntermediateFolder = Utility.FileServices.CombineWindowsPath(strImportDir, dataAccess.AppDataPath);
                        var strServerFolder = Utility.FileServices.CombineWindowsPath(strIntermediateFolder, strRouteFolder);

                        var arrFiles = dataAccess.GetFileList(oRoute.Folder);

                        foreach (var strFile in arrFiles)
                        {
                            var strFileName = Path.GetFileName(strFile);
                            // Each file is opened read-only and closed when its upload finishes or
                            // fails.
                            using (var inputStream = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                            {
                                int inputStreamLength = (int)inputStream.Length;

                                // If the file is split, send just the array of bytes up to nUploadChunkSizeBytes.
                                // Split files have names like "Segments__000001", and the number
                                // indicates which file piece is to be reassembled on server.
                                if (nUploadChunkSizeBytes > 0
                                     && inputStreamLength > nUploadChunkSizeBytes)
                                {

                                    // Chunked upload: with a chunk size of 65536 and a 150000-byte
                                    // file, three pieces are sent, named __000000, __000001 and
                                    // __000002, of 65536, 65536 and 18928 bytes.
                                    bSuccess = await UploadFilesAsync(strDatabase, inputStream, nUploadChunkSizeBytes,
                                        inputStreamLength, strFileName, strServerFolder);
                                }
                                else
                                {
                                    // else, send the whole file.
                                    byte[] byteBuffer = new byte[inputStreamLength];
                                    // A whole file is sent under its own name, directly in the
                                    // server folder.
                                    string strServerFile = Utility.FileServices.CombineWindowsPath(strServerFolder, strFileName);
                                    // The trace logs the number of bytes actually read.
                                    var inputStreamReadLen = await inputStream.ReadAsync(byteBuffer, 0, inputStreamLength);
                                    App.Logger.Trace($"Uploading file <{strServerFile}> size <{inputStreamReadLen.ToString()}>.");
                                    bSuccess = await UploadFileAsync(strDatabase, byteBuffer, strServerFile).ConfigureAwait(false);
                                }

                                // The first failed file stops the loop; the helper's last upload
                                // error replaces the generic message when present.
                                if (!bSuccess)
                                {
                                    LastMessage = $"BRALEFENDataService failed to upload files to server.";
                                    App.Logger.Log(LastMessage, true);

                                    var lastUploadError = App.BRALEFENDataClientHelper.GetLastUploadError();
                                    if (!string.IsNullOrEmpty(lastUploadError))
                                    {
                                        LastMessage = lastUploadError;
                                        App.Logger.Log(LastMessage, true);
                                    }

                                    break;
                                }
                                // Runs after every file that uploaded, not once at the end.
                                App.Logger.Trace("All files have been successfully uploaded to server.");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is kept as LastMessage and logged, and the route is
                        // reported as Failed instead of throwing.
                        bSuccess = false;
                        LastMessage = ex.Message;
                        App.Logger.LogException(ex);
                    }


                    // The server import is requested only when every file uploaded.
                    if (bSuccess)
                    {
                        App.Logger.Trace($"Importing directory <{strImportDir}> DB <{strDatabase}>.");
                        BoolPacket importPacket = null;
                        switch (Device.RuntimePlatform)
                        {
                            case Device.UWP:
                                // The chunk size lets the server know how files were split; the
                                // user ID prefix and suffix come from settings, and the next two
                                // arguments are empty strings.
                                importPacket = await App.BRALEFENDataClientHelper.ImportRouteAsync(
                                    strDatabase,
                                    strImportDir,
                                    c_strDRIVERNAME,
                                    nRouteDBVersion,
                                    nUploadChunkSizeBytes,
                                    AppReg.ReadingUserIDPrefix,
                                    AppReg.ReadingUserIDSuffix,
                                    String.Empty,
                                    String.Empty,
                                    bUpdateDueStatus,
                                    bGenerateWork,
                                    strGenPeriodStart,
                                    strGenPeriodEnd);
                                break;
                            case Device.iOS:
                            case Device.Android:
                            default:
                                importPacket = App.BRALEFENDataClientHelper.ImportRoute(
                                    strDatabase,
                                    strImportDir,
                                    c_strDRIVERNAME,
                                    nRouteDBVersion,
                                    nUploadChunkSizeBytes,
                                    AppReg.ReadingUserIDPrefix,
                                    AppReg.ReadingUserIDSuffix,
                                    String.Empty,
                                    String.Empty,
                                    bUpdateDueStatus,
                                    bGenerateWork,
                                    strGenPeriodStart,
                                    strGenPeriodEnd);
                                break;
                        }

                        // The packet's Value decides success; its message is kept either way on
                        // the next lines.
                        if (importPacket.Value)
                        {
                            App.Logger.Trace($"Directory <{strImportDir}> imported.\nResult message: <{importPacket.Message}>.");
                        }
                        else
                        {
                            bSuccess = false;
                        }

                        // After an import attempt, LastMessage holds the server's reply, which can
                        // be informational.
                        LastMessage = importPacket.Message ?? string.Empty; // May not be a warning or error message.
                    }
                }
            }
            else
            {
                // The import directory could not be created, so no file was sent.
                bSuccess = false;
                LastMessage = packetImportDirName.Message;
                App.Logger.Log(LastMessage, true);
            }

            // If RoutePK is not a valid Guid, TryParse leaves Guid.Empty in the statistics.
            Guid.TryParse(oRoute.ObjectModel.RoutePK, out Guid gRoute);

            TransferStatistics.RouteTransferState eState = bSuccess ?
                TransferStatistics.RouteTransferState.Uploaded :
                TransferStatistics.RouteTransferState.Failed;

            // Unlike DownloadRoute, LastMessage is returned even on success, since it may carry
            // the import reply.
            return new TransferStatistics(oRoute.Database, gRoute, oRoute.Title, eState, LastMessage, oRoute.Version);
        }


        /// <summary>
        /// Two-pass chunk upload that mirrors DownloadFilesAsync: async mode first when allowed,
        /// then a sequential pass if async failed and the helper no longer reports async ability.
        /// </summary>
        async Task<bool> UploadFilesAsync(
            string strDatabase,
            FileStream oInputStream,
            int nUploadChunkSizeBytes,
            int nFilesize,
            string strFilename,
            string strServerFolder)

        {
            bool bSuccess = false;

            // Use Async task in this first call.
            bool bUseAsync_task = AppReg.UploadFileAsynchronously && App.BRALEFENDataClientHelper.CanUploadAsync();
            bSuccess = await UploadFilesAsync(strDatabase, oInputStream, nUploadChunkSizeBytes, nFilesize, strFilename, strServerFolder, bUseAsync_task);

            // If we timed out on async (on first exception caught), finish this second transfer using no Async task.
            if (!bSuccess && bUseAsync_task && !App.BRALEFENDataClientHelper.CanUploadAsync())
            {
                // The retry rewinds the stream itself, so every chunk of the file is sent again.
                bSuccess = await UploadFilesAsync(strDatabase, oInputStream, nUploadChunkSizeBytes, nFilesize, strFilename, strServerFolder, false);
            }
            return bSuccess;
        }

        /// <summary>
        /// Concurrent chunk upload runs only on Android and iOS when requested; otherwise chunks
        /// are sent one by one, each awaited.
        /// </summary>
        async Task<bool> UploadFilesAsync(string strDatabase, FileStream oInputStream, int nUploadChunkSizeBytes,
            int nFilesize, string strFilename, string strServerFolder, bool bUseAsync_task)
        {
            bool bSuccess = true;

            bool bAsyncPlatform = Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS;
            if (bAsyncPlatform && bUseAsync_task)
            {
                // The helper receives the total file size before any chunk task starts.
                if (App.BRALEFENDataClientHelper.StartAsyncOpUploadFiles(nFilesize))
                {
                    int nFilePos = 0;
                    var oListTask = new List<Task>();
                    // Rewinds so that chunk numbering always starts at 000000 at the start of the
                    // file.
                    oInputStream.Position = 0;
                    while (oInputStream.Position < oInputStream.Length)
                    {
                        // D6 pads the index to six digits, so chunk 3 of "Route.db" is named
                        // "Route.db__000003".
                        string strFileNumber = $"{(strFilename)}__{(nFilePos.ToString("D6"))}";
                        string strServerFile = Utility.FileServices.CombineWindowsPath(strServerFolder, strFileNumber);
                        // A new buffer is used for each chunk because each task holds its buffer
                        // until its upload ends; a shared buffer would be overwritten by the next
                        // read.
                        byte[] byteBuffer = new byte[nUploadChunkSizeBytes];
                        byte[] byteChunk = null;
                        int nLen = await oInputStream.ReadAsync(byteBuffer, 0, nUploadChunkSizeBytes);
                        if (nLen == 0)
                            break;      //Should never occur.

                        // A short final read is copied into an array of exact length. For example,
                        // the 18928-byte tail of the 150000-byte file becomes an 18928-byte array.
                        if (nLen < byteBuffer.Length)
                        {
                            // Create a shorter byte[] array of size nLen
                            byteChunk = new byte[nLen];
                            Array.Copy(byteBuffer, byteChunk, nLen);
                            byteBuffer = null;
                        }
                        // Exactly one of the two arrays is non-null here: the full buffer, or the
                        // trimmed copy.
                        oListTask.Add(UploadFileAsyncTask(strDatabase, (byteBuffer ?? byteChunk), strServerFile));
                        byteChunk = null;
                        nFilePos++;
                    }
                    // Blocks until all chunk uploads finish; success then comes from
                    // EndAsyncOpUploadFiles.
                    Task.WaitAll(oListTask.ToArray());
                    bSuccess = App.BRALEFENDataClientHelper.EndAsyncOpUploadFiles();
                }
            }
            else
            {
                int nFilePos = 0;
                // One buffer serves every chunk here, which works because each upload is awaited
                // before the next read refills it.
                byte[] byteChunk = new byte[nUploadChunkSizeBytes];
                oInputStream.Position = 0;
                while (oInputStream.Position < oInputStream.Length)
                {
                    string strFileNumber = $"{strFilename}__{nFilePos.ToString("D6")}";
                    string strServerFile = Utility.FileServices.CombineWindowsPath(strServerFolder, strFileNumber);
                    var inputStreamReadLen = await oInputStream.ReadAsync(byteChunk, 0, nUploadChunkSizeBytes);
                    if (inputStreamReadLen == 0)
                        break;      //Shouldn't ever happen.

                    byte[] byteChunkNew = null;
                    // Only the final short read needs a trimmed copy; full reads send the buffer
                    // as it is.
                    if (inputStreamReadLen < byteChunk.Length)
                    {
                        // Create a shorter byte[] array of size nLen
                        byteChunkNew = new byte[inputStreamReadLen];
                        Array.Copy(byteChunk, byteChunkNew, inputStreamReadLen);
                    }
                    bSuccess = await UploadFileAsync(strDatabase,
                        (inputStreamReadLen < byteChunk.Length) ? byteChunkNew : byteChunk, strServerFile).ConfigureAwait(false);

                    // Stops at the first failed chunk; later chunks are not sent.
                    if (!bSuccess)
                        break;

                    nFilePos++;
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Sends one whole file or one chunk and returns the packet's Value; on false, the server
        /// message goes into LastMessage and the log.
        /// </summary>
        async Task<bool> UploadFileAsync(string strDatabase, byte[] byteBuffer, string strServerFile)
        {
            BoolPacket packetUpload=null;
            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    packetUpload = await App.BRALEFENDataClientHelper.UploadFileAsync(strDatabase, byteBuffer, strServerFile).ConfigureAwait(false);
                    break;
                case Device.Android:
                case Device.iOS:
                default:
                    packetUpload = App.BRALEFENDataClientHelper.UploadFile(strDatabase, byteBuffer, strServerFile);
                    break;
            }

            if (!packetUpload.Value)
            {
                LastMessage = packetUpload.Message;
                App.Logger.Log(LastMessage, true);
            }
            return packetUpload.Value;
        }

        /// <summary>
        /// Used by the concurrent path; the returned packet is discarded, and success is read from
        /// EndAsyncOpUploadFiles.
        /// </summary>
        async Task UploadFileAsyncTask(string strDatabase, byte[] byteBuffer, string strServerFile)
        {
            await App.BRALEFENDataClientHelper.UploadFileAsync(strDatabase, byteBuffer, strServerFile).ConfigureAwait(false);
        }
        #endregion //Service methods

        /// <summary>
        /// After DownloadRoute it holds a failure or empty-route reason; after UploadRoute it may
        /// hold the server import reply even on success.
        /// </summary>
        public string LastMessage { get; private set; } = String.Empty;
        /// <summary>
        /// Set only by DownloadRoute, when an empty route is skipped because DownloadEmptyRoute is
        /// false; it selects the NoPoints state.
        /// </summary>
        public bool LastRouteHadNoPoints { get; private set; }
    };

} //Namespace TeltaNor.WebClient
