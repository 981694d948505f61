using System;
using System.IO;
using TeltaNor.Utility.FileAccess;

namespace TeltaNor.Utility
{
    /// <summary>
    /// Utility class of File Service.
    /// </summary>
    public class FileServices
    {
        /// <summary>
        /// Get the parent folder of any windows path.
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string GetWindowsParentFolder(string strPath)
        {
            // Only '\' counts as a separator; a path with '/' is returned unchanged.
            int nLastPos = strPath.LastIndexOf('\\');
            if (nLastPos != -1)
            {
                return strPath.Substring(0, nLastPos);
            }
            return strPath;
        }

        /// <summary>
        /// Get file name of any windows path.
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string GetWindowsFilename(string strPath)
        {
            string strFilename = strPath;
            int nLastPos = strPath.LastIndexOf('\\');
            if (nLastPos != -1)
            {
                // A path ending in '\' yields an empty file name rather than an exception.
                strFilename = (nLastPos < strPath.Length - 1) ? strPath.Substring(nLastPos + 1, strPath.Length - nLastPos - 1) : string.Empty;
            }
            return strFilename;
        }

        /// <summary>
        /// Combine two windows path.
        /// </summary>
        /// <param name="strPath1"></param>
        /// <param name="strPath2"></param>
        /// <returns></returns>
        public static string CombineWindowsPath(string strPath1, string strPath2)
        {
            int nLPos1 = strPath1.LastIndexOf('\\');
            int nLPos2 = strPath2.IndexOf('\\');

            //remove last (or first) '\' character to ensure windows path format
            return string.Format(@"{0}\{1}", nLPos1 != -1 && nLPos1 == strPath1.Length - 1 ? strPath1.Substring(0, nLPos1) : strPath1, nLPos2 == 0 ? strPath2.Substring(1) : strPath2);
        }

        /// <summary>
        /// Write Byte array to file in Tmp folder.
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="byteSrc"></param>
        /// <returns></returns>
        public string WriteTmpFile(string strFilename, byte[] byteSrc)
        {
            string strFullname = string.Empty;
            DataAccess oDataAccess = new DataAccess();
            // An empty folder path means the tmp folder could not be created; nothing is written
            // and an empty name is returned.
            string strTmpFolder = oDataAccess.CreateTmpFolder();
            if (strTmpFolder.Length > 0)
            {
                strFullname = Path.Combine(strTmpFolder, strFilename);
                FileIO oFileIo = new FileIO();
                oFileIo.ByteArrayToFile(byteSrc, strFullname);
            }
            return strFullname;
        }
    }
}
