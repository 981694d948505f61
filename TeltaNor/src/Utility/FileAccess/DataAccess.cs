/*
 * Gives one entry point for file and folder work on app data, temporary files and route databases.
 * It forwards every member to the platform's IDataAccess implementation, obtained from the
 * Xamarin.Forms DependencyService. The constructor writes default paths, the route key prefix and
 * number format, and the route database filename into that implementation. Other code, such as
 * DBConnection, then reads these values back through properties like RouteFilename.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace TeltaNor.Utility.FileAccess
{
    /// <summary>
    /// Holds no state of its own; each property and method reads or writes the platform object.
    /// </summary>
    public class DataAccess : IDataAccess
    {
        /// <summary>
        /// Default path for App data.
        /// </summary>
        public static string GetAppDataPath = @"InspectMTData";

        /// <summary>
        /// The path of application data root.
        /// </summary>
        public string AppDataPath
        {
            get
            {
                return dataAccess.AppDataPath;
            }
            set
            {
                dataAccess.AppDataPath = value;
            }
        }

        /// <summary>
        /// Default path for temporary data storage root.
        /// </summary>
        public static string GetTmpDataPath = @"tmp";

        /// <summary>
        /// The path of temporary data storage root.
        /// </summary>
        public string TmpDataPath
        {
            get
            {
                return dataAccess.TmpDataPath;
            }
            set
            {
                dataAccess.TmpDataPath = value;
            }
        }

        /// <summary>
        /// Share database with desktop application if enabled.
        /// </summary>
        public bool SharedLocal
        {
            get
            {
                return dataAccess.SharedLocal;
            }
            set
            {
                dataAccess.SharedLocal = value;
            }
        }

        /// <summary>
        /// Route key prefix.
        /// </summary>
        public string RoutePrefix
        {
            // Write-only: the value is passed to the platform object and cannot be read back
            // through this class.
            set
            {
                dataAccess.RoutePrefix = value;
            }
        }

        /// <summary>
        /// Route key number format.
        /// Should be consistent with route folder naming format.
        /// </summary>
        public string RouteNumberFmt
        {
            set
            {
                dataAccess.RouteNumberFmt = value;
            }
        }

        /// <summary>
        /// Filename of route database.
        /// </summary>
        public string RouteFilename
        {
            get
            {
                return dataAccess.RouteFilename;
            }
            set
            {
                dataAccess.RouteFilename = value;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this object already exists when
        /// the constructor sets its properties. DependencyService.Get returns one global instance
        /// by default, so every DataAccess shares it.
        /// </summary>
        IDataAccess dataAccess = DependencyService.Get<IDataAccess>();

        /// <summary>
        /// Because the platform object is shared, each new DataAccess restores these defaults and
        /// replaces values set earlier through another instance.
        /// </summary>
        public DataAccess()
        {
            AppDataPath = GetAppDataPath;
            RoutePrefix = "R$";
            // Uses the standard .NET numeric format d6, which pads an integer to six digits, so 42
            // becomes 000042.
            RouteNumberFmt = "d6";
            // DBConnection.SafeConnect joins this filename to a route folder to form its database
            // path.
            RouteFilename = Constant.ImtDbFilename;
            TmpDataPath = GetTmpDataPath;
        }
        public List<string> GetFolderList(string strParentPath)
        {
            return dataAccess.GetFolderList(strParentPath);
        }
        public List<string> GetFileList(string strFolderPath)
        {
            return dataAccess.GetFileList(strFolderPath);
        }
        public bool CreateFolder(string strFolderPath)
        {
            return dataAccess.CreateFolder(strFolderPath);
        }
        public bool DeleteFolder(string strFolderPath, bool bRecursive)
        {
            return dataAccess.DeleteFolder(strFolderPath, bRecursive);
        }
        public bool DeleteFile(string strFilename, string strAdditionalPath = null)
        {
            return dataAccess.DeleteFile(strFilename, strAdditionalPath);
        }
        public bool CleanFolder(string strFolderPath, bool bRecursive)
        {
            return dataAccess.CleanFolder(strFolderPath, bRecursive);
        }
        public string CollectSpecialFolderInfo()
        {
            return dataAccess.CollectSpecialFolderInfo();
        }
        public string GenerateRouteFolderName()
        {
            return dataAccess.GenerateRouteFolderName();
        }
        public List<string> GetRouteFolderList(string strAdditionalPath)
        {
            return dataAccess.GetRouteFolderList(strAdditionalPath);
        }
        public List<string> GetRouteFileList(string strFolderPath)
        {
            return dataAccess.GetRouteFileList(strFolderPath);
        }
        public bool FolderExists(string strPath)
        {
            return dataAccess.FolderExists(strPath);
        }
        public bool FileExists(string strPath)
        {
            return dataAccess.FileExists(strPath);
        }
        /// <summary>
        /// FileServices.WriteTmpFile treats an empty returned path as failure and then writes
        /// nothing.
        /// </summary>
        public string CreateTmpFolder()
        {
            return dataAccess.CreateTmpFolder();
        }
        /// <summary>
        /// The platform task is returned directly without awaiting it here.
        /// </summary>
        public Task<bool> LaunchFile(string strFilename)
        {
            return dataAccess.LaunchFile(strFilename);
        }
        public void DeleteTmpFile(string strFilename)
        {
            dataAccess.DeleteTmpFile(strFilename);
        }
        public void DeleteTmpFolder()
        {
            dataAccess.DeleteTmpFolder();
        }
        public void CleanTmpFolder()
        {
            dataAccess.CleanTmpFolder();
        }
        public string GetDbConnRouteFolder(string strFolderPath)
        {
            return dataAccess.GetDbConnRouteFolder(strFolderPath);
        }
        public void OpenSharedRouteFile(string strFolderPath)
        {
            dataAccess.OpenSharedRouteFile(strFolderPath);
        }
        /// <summary>
        /// bSave defaults to false, so a caller must pass true to request saving.
        /// </summary>
        public void CloseSharedRouteFile(string strFolderPath, bool bSave = false)
        {
            dataAccess.CloseSharedRouteFile(strFolderPath, bSave);
        }
    }
}
