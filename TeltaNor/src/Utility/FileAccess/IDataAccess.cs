/*
 * Declares a file-system contract that callers use without platform code: path settings as
 * properties, listing, creating and deleting folders and files, route-folder lookup, a
 * temporary-folder workflow, and opening and closing a shared route file. Nothing here sets what
 * happens on a missing path or a failed operation; that rests with each implementing class.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TeltaNor.Utility.FileAccess
{
    public interface IDataAccess
    {
        string AppDataPath { get; set; }
        /// <summary>
        /// RoutePrefix and RouteNumberFmt are write-only, so callers can set them but only the
        /// implementing class can read them back.
        /// </summary>
        string RoutePrefix { set; }
        string RouteNumberFmt { set; }
        string RouteFilename { get; set; }
        string TmpDataPath { get; set; }
        Boolean SharedLocal { get; set; }

        // file folder handling
        List<string> GetFolderList(string strParentPath);
        List<string> GetFileList(string strFolderPath);
        Boolean CreateFolder(string strFolderPath);
        Boolean DeleteFolder(string strFolderPath, Boolean bRecursive);
        Boolean DeleteFile(string strFilename, string strAdditionalPath = null);
        Boolean CleanFolder(string strFolderPath, Boolean bRecursive);
        string CollectSpecialFolderInfo();
        
        // route handling
        string GenerateRouteFolderName();
        List<string> GetRouteFolderList(string strAdditionalPath);
        List<string> GetRouteFileList(string strFolderPath);
        
        // check to exist of a path
        Boolean FolderExists(string strPath);
        Boolean FileExists(string strPath);
        
        // temp folder handling
        string CreateTmpFolder();
        Task<bool> LaunchFile(string strFilename);
        void DeleteTmpFile(string strFilename);
        void DeleteTmpFolder();
        void CleanTmpFolder();
        
        // use db connector for assigned route folder
        string GetDbConnRouteFolder(string strFolderPath);
        void OpenSharedRouteFile(string strFolderPath);
        /// <summary>
        /// bSave defaults to false, so a call that omits it passes false.
        /// </summary>
        void CloseSharedRouteFile(string strFolderPath, Boolean bSave=false);
    }
}
