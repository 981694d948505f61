/*
 * Implements the app's file-system interface on Android. It is registered with Xamarin.Forms
 * DependencyService, so shared code gets it through that service. Relative paths are resolved
 * against the Personal folder, while temporary work goes under the cache directory. AppDataPath,
 * RoutePrefix, RouteNumberFmt, RouteFilename and TmpDataPath must be set before the route and temp
 * methods are used. Most methods log failures and then return false, an empty result or a partial
 * result instead of throwing. Only a null argument raises ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TeltaNor.Utility.FileAccess;
using System.Diagnostics;
using Xamarin.Essentials;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.Utility.FileAccess.DataAccess))]
namespace TeltaNor.Droid.Utility.FileAccess
{
    public class DataAccess : IDataAccess
    {
        public string AppDataPath { set; get; }
        public string RoutePrefix { set; get; }
        public string RouteNumberFmt { set; get; }
        public string RouteFilename { set; get; }
        public string TmpDataPath { set; get; }
        public bool SharedLocal { set; get; } = false;

        /// <summary>
        /// Root for every relative path passed to this class; rooted paths skip it.
        /// </summary>
        private static readonly string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Read once when the type is first used; all temp folders live under it.
        /// </summary>
        private static readonly string cachePath = FileSystem.CacheDirectory;

        public List<string> GetFolderList(string strParentPath)
        {
            if (strParentPath == null)
            {
                throw new ArgumentNullException("strParentPath", "GetFolderList method received NULL parameter.");
            }

            string strFolder = Path.IsPathRooted(strParentPath) ? strParentPath : Path.Combine(basePath, strParentPath);
            App.Logger.Trace("GetFolderList of [" + strFolder + "]");

            // When the app data root itself is listed, it is created first, so a fresh install
            // yields an empty list rather than a logged DirectoryNotFoundException. AppDataPath
            // must not be null here, because EndsWith rejects null.
            if (strFolder.EndsWith(AppDataPath))
            {
                CreateFolder(strFolder);
            }

            List<string> listFolders = new List<string>();
            try
            {
                // Results are full paths, not bare names. If enumeration fails partway, the
                // folders already added are still returned.
                var folders = Directory.EnumerateDirectories(strFolder);
                foreach (var folder in folders)
                {
                    listFolders.Add(folder);
                }
            }               
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            return listFolders;
        }

        public List<string> GetFileList(string strFolderPath)
        {
            if (strFolderPath == null)
            {
                throw new ArgumentNullException("strFolderPath", "GetFileList method received NULL parameter.");
            }

            string strFolder = Path.IsPathRooted(strFolderPath) ? strFolderPath : Path.Combine(basePath, strFolderPath);
            App.Logger.Trace("GetFileList of [" + strFolder + "]");


            if (strFolder.EndsWith(AppDataPath))
            {
                CreateFolder(strFolder);
            }

            List<string> listFiles = new List<string>();
            try
            {
                // Only files directly inside the folder are listed; subfolders are not searched.
                var files = Directory.EnumerateFiles(strFolder);
                foreach (var file in files)
                {
                    listFiles.Add(file);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            return listFiles;
        }

        public bool CreateFolder(string strFolderPath)
        {
            if (strFolderPath == null)
            {
                throw new ArgumentNullException("strFolderPath", "CreateFolder method received NULL parameter.");
            }

            string strFolder = Path.IsPathRooted(strFolderPath) ? strFolderPath : Path.Combine(basePath, strFolderPath);

            var di = new DirectoryInfo(strFolder);
            // Returns true both when the folder already existed and when it was just created, and
            // false only when creation failed.
            bool bFolderExist = di.Exists;
            if (!bFolderExist)
            {
                try
                {
                    di.Create();
                    bFolderExist = true;
                    App.Logger.Trace("CreateFolder [" + strFolder + "]");
                }
                catch (Exception ex)
                {
                    // we expect an exception on AppDataPath creation, so no need to log it.
                    if (!strFolder.EndsWith(AppDataPath))
                    {
                        App.Logger.LogException(ex);
                    }
                }
            }

            return bFolderExist;

        }

        public bool DeleteFolder(string strFolderPath, bool bRecursive)
        {
            if (strFolderPath == null)
            {
                throw new ArgumentNullException("strFolderPath", "DeleteFolder method received NULL parameter.");
            }

            string strFolder = Path.IsPathRooted(strFolderPath) ? strFolderPath : Path.Combine(basePath, strFolderPath);
            App.Logger.Trace("DeleteFolder [" + strFolder + "]");
            bool bSucceed = false;


            try
            {
                // The folder is first renamed to a GUID-named ".bak" sibling and only then
                // deleted. The original name is therefore free as soon as the move succeeds. If
                // the delete then fails, the ".bak" folder stays in the parent and the method
                // returns false.
                string parentDir = Path.GetDirectoryName(strFolder);
                string newName = Path.Combine(parentDir, System.Guid.NewGuid().ToString() + ".bak");
                Directory.Move(strFolder, newName);
                Directory.Delete(newName, bRecursive);
                bSucceed = true;
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            return bSucceed;
        }

        public bool DeleteFile(string strFilename, string strAdditionalPath = null)
        {
            if (strFilename == null)
            {
                throw new ArgumentNullException("strFilename", "DeleteFile method received NULL parameter.");
            }

            // With strAdditionalPath "routes" and strFilename "a.xml", this gives
            // basePath/routes/a.xml. An empty strAdditionalPath is treated like null.
            string strFile = Path.IsPathRooted(strFilename) ? strFilename :
                (strAdditionalPath != null && strAdditionalPath.Length > 0) ? Path.Combine(basePath, strAdditionalPath, strFilename) : Path.Combine(basePath, strFilename);
            App.Logger.Trace("DeleteFile [" + strFile + "]");
            bool bSucceed = false;

            try
            {
                // File.Delete does not throw for a missing file, so that case still returns true.
                // A missing directory does throw, and the method then returns false.
                File.Delete(strFile);
                bSucceed = true;
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            return bSucceed;
        }

        public bool CleanFolder(string strFolderPath, bool bRecursive)
        {
            if (strFolderPath == null)
            {
                throw new ArgumentNullException("strFolderPath", "CleanFolder method received NULL parameter.");
            }

            string strFolder = Path.IsPathRooted(strFolderPath) ? strFolderPath : Path.Combine(basePath, strFolderPath);
            App.Logger.Trace("CleanFolder [" + strFolder + "]");

            // Files are removed first and subfolders second. The folder itself is kept.
            bool bSucceed = true;

            try
            {
                // The first failing file ends this stage, but the subfolder stage below still
                // runs. The result is true only if both stages finish.
                var files = Directory.EnumerateFiles(strFolder);
                foreach (var file in files)
                {
                    App.Logger.Trace("DeleteFile [" + file + "]");
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                bSucceed = false;
            }

            if (bRecursive)
            {
                try
                {
                    var folders = Directory.EnumerateDirectories(strFolder);
                    foreach (var folder in folders)
                    {
                        App.Logger.Trace("DeleteFolder [" + folder + "]");
                        // Each subfolder is deleted in place with its whole content, without the
                        // rename step that DeleteFolder uses.
                        Directory.Delete(folder, true);
                    }
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                    bSucceed = false;
                }
            }

            return bSucceed;
        }

        public string CollectSpecialFolderInfo()
        {
            string strInfo = string.Empty;

            foreach (System.Environment.SpecialFolder item in Enum.GetValues(typeof(System.Environment.SpecialFolder)))
            {
                string path = System.Environment.GetFolderPath(item);
                // Folders with no path on this platform are left out of the report.
                if (path != null && path.Length > 0)
                {
                    strInfo += String.Format("{0} --> {1}\n", item, path);
                }
            }

			// The cache directory is not a SpecialFolder value, so it is added separately.
			strInfo += String.Format("{0} --> {1}\n", "Cache", FileSystem.CacheDirectory);
            return strInfo;
        }

        public string GenerateRouteFolderName()
        {
            string newFolderName = "";

            // intial value
            int iNewFolderNum = 1;

            // Get exisitng folder list, sorted in a-z and 0-9 order
            List<string> folders = GetFolderList(AppDataPath);
            // Finds the lowest unused number by walking the sorted folders while they match 1, 2,
            // 3 and so on. For example, with RoutePrefix "Route" and RouteNumberFmt "000", folders
            // Route001, Route002 and Route004 raise the counter to 3, and then 4 > 3 stops the
            // loop, giving Route003. This relies on the numbers sorting as strings in numeric
            // order, which a fixed-width format gives.
            if (folders.Count > 0)
            {
                folders.Sort();
                foreach (var folder in folders)
                {
                    // LastIndexOf is taken on the full path. Folders without the prefix, or whose
                    // text after it does not parse as an int, are skipped.
                    var i = folder.LastIndexOf(RoutePrefix);
                    if (i >= 0)
                    {
                        var foldernum = folder.Substring(i + RoutePrefix.Length);
                        int iFolderNum;
                        if (int.TryParse(foldernum, out iFolderNum))
                        {
                            if (iFolderNum > iNewFolderNum)
                            {
                                break;
                            }
                            else
                            {
                                iNewFolderNum++;
                            }
                        }
                    }
                }
            }

            // Only the full path is returned; the folder is not created here.
            newFolderName = Path.Combine(basePath,
                AppDataPath, RoutePrefix + iNewFolderNum.ToString(RouteNumberFmt));


            return newFolderName;
        }
        public List<string> GetRouteFolderList(string strAdditionalPath)
        {
            if (strAdditionalPath == null)
            {
                throw new ArgumentNullException("strAdditionalPath", "GetRouteFolderList method received NULL parameter.");
            }

            string strFolder = Path.IsPathRooted(strAdditionalPath) ? strAdditionalPath : Path.Combine(basePath, strAdditionalPath);
            App.Logger.Trace("GetRouteFolderList of [" + strFolder + "]");


            if (strFolder.EndsWith(AppDataPath))
            {
                CreateFolder(strFolder);
            }

            List<string> listFolders = new List<string>();
            try
            {
                // A direct subfolder counts as a route only if it holds a file named
                // RouteFilename. Deeper levels are not searched.
                var folders = Directory.EnumerateDirectories(strFolder);
                foreach (var folder in folders)
                {
                    string strRouteFilePath = Path.Combine(folder, RouteFilename);
                    if (File.Exists(strRouteFilePath))
                    {
                        listFolders.Add(folder);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            return listFolders;
        }

        public List<string> GetRouteFileList(string strFolderPath)
        {
            if (strFolderPath == null)
            {
                throw new ArgumentNullException("strFolderPath", "GetRouteFileList method received NULL parameter.");
            }

            string strFolder = Path.IsPathRooted(strFolderPath) ? strFolderPath : Path.Combine(basePath, strFolderPath);
            App.Logger.Trace("GetRouteFileList of [" + strFolder + "]");


            if (strFolder.EndsWith(AppDataPath))
            {
                CreateFolder(strFolder);
            }

            List<string> listFiles = new List<string>();
            try
            {
                // Uses the same check as GetRouteFolderList, but returns the route file's path
                // instead of its folder.
                var folders = Directory.EnumerateDirectories(strFolder);
                foreach (var folder in folders)
                {
                    string strRouteFilePath = Path.Combine(folder, RouteFilename);
                    if (File.Exists(strRouteFilePath))
                    {
                        listFiles.Add(strRouteFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            return listFiles;
        }

        public bool FolderExists(string strPath)
        {
            // Unlike the other methods, the path is not resolved against basePath. A relative path
            // is therefore taken against the process's current directory.
            return Directory.Exists(strPath);
        }

        public bool FileExists(string strPath)
        {
            return File.Exists(strPath);
        }

        public string CreateTmpFolder()
        {
            string strTmpFolder = string.Empty;
            try
            {
                // The shared temp root, cachePath/AppDataPath/TmpDataPath, is created first. Each
                // call then gets its own GUID subfolder below it. On failure the exception is
                // logged and the path built so far is returned.
                strTmpFolder = Path.Combine(cachePath, AppDataPath, TmpDataPath);
                Directory.CreateDirectory(strTmpFolder);
                strTmpFolder = Path.Combine(strTmpFolder, System.Guid.NewGuid().ToString());
                Directory.CreateDirectory(strTmpFolder);
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            return strTmpFolder;
        }

        public void DeleteTmpFolder()
        {
            string strTmpFolder = Path.Combine(cachePath, AppDataPath, TmpDataPath);
            // Removes the whole temp root, including every folder handed out by CreateTmpFolder.
            // It goes through DeleteFolder, so it is renamed to ".bak" first.
            DeleteFolder(strTmpFolder, true);
        }

        public async Task<bool> LaunchFile(string strFilename)
        {
            // Makes the method yield at once, so the rest runs as a continuation of the returned
            // task.
            await Task.Delay(1);

            bool bSuccess = false;
            try
            {
                Context context = Android.App.Application.Context;

                // The authority is the package name plus ".fileprovider" and must match a
                // FileProvider declared by the app. The file must also sit under a path that
                // provider exposes, otherwise this throws and the method returns false.
                global::Android.Net.Uri photoURI = FileProvider.GetUriForFile(context, Android.App.Application.Context.PackageName + ".fileprovider", new Java.IO.File(strFilename));
                Intent intent = new Intent(Intent.ActionView, photoURI);

                intent.SetFlags(ActivityFlags.NewTask);
                intent.SetFlags(ActivityFlags.GrantReadUriPermission);

                // Starts the viewer from the current activity. A missing activity or a missing
                // handler for the file type ends in the catch block.
                Xamarin.Essentials.Platform.CurrentActivity.StartActivity(intent);
                bSuccess = true;
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
            return bSuccess;
        }

        public void DeleteTmpFile(string strFilename)
        {
            if (strFilename == null)
            {
                throw new ArgumentNullException("strFilename", "DeleteTmpFile method received NULL parameter.");
            }

            // Deletes the file's whole parent folder, which suits a file placed in a per-call GUID
            // folder from CreateTmpFolder.
            DeleteFolder(Path.GetDirectoryName(strFilename), true);
        }

        public void CleanTmpFolder()
        {
            string strTmpFolder = Path.Combine(cachePath, AppDataPath, TmpDataPath);
            // Empties the temp root but keeps it, unlike DeleteTmpFolder, and does nothing when
            // the root does not exist.
            if (FolderExists(strTmpFolder))
            {
                CleanFolder(strTmpFolder, true);
            }
        }

		public string GetDbConnRouteFolder(string strFolderPath)
		{
			// On this platform the route folder is used as given.
			return strFolderPath;
		}

		public void OpenSharedRouteFile(string strFolderPath)
		{
		}

		public void CloseSharedRouteFile(string strFolderPath, bool bSave = false)
		{
		}
	}
}
