/*
 * Provides file helpers to shared code through IFileIO, registered as a Xamarin.Forms dependency.
 * The helpers read and write whole files as byte arrays, both blocking and async, rejoin files
 * stored as numbered parts, and load image bytes for a media store URI. Every method catches and
 * logs its own exceptions through App.Logger. Failures therefore show up as a null array, a false
 * result, or a missing or partial file, not as exceptions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Provider;
using Android.Net;
using TeltaNor.Utility.FileAccess;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.Utility.FileAccess.FileIO))]
namespace TeltaNor.Droid.Utility.FileAccess {
    /// <summary>
    /// Implements IFileIO interface
    /// </summary>
    public class FileIO : IFileIO {
        /// <summary>
        /// Converts a byte array to a file
        /// </summary>
        /// <param name="byteSrc">Input byte array</param>
        /// <param name="strFilename">Output filename</param>
        public async Task ByteArrayToFileAsync(byte[] byteSrc, string strFilename) {
            // FileMode.Create replaces any existing file, so a write that fails partway can leave
            // a truncated file. Null input or an unwritable path is only logged.
            try {
                using (FileStream fs = new FileStream(strFilename, FileMode.Create, System.IO.FileAccess.Write)) {
                    await fs.WriteAsync(byteSrc, 0, byteSrc.Length);

                    await fs.FlushAsync();
                    fs.Close();
                }
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }

        /// <summary>
        /// Converts a file to a byte array
        /// </summary>
        /// <param name="strFilename">Input filename</param>
        /// <returns>Output byte array</returns>
        public async Task<byte[]> FileToByteArrayAsync(string strFilename) {
            // Stays null if the file cannot be opened or read; an existing empty file yields a
            // zero-length array.
            byte[] byteDst = null;
            try {
                using (FileStream fs = new FileStream(strFilename, FileMode.Open, System.IO.FileAccess.Read)) {
                    long nFilesize = fs.Length;
                    byteDst = new byte[nFilesize];
                    int nBytesRead = await fs.ReadAsync(byteDst, 0, (int)nFilesize);

                    fs.Close();
                }
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
            return byteDst;
        }

        /// <summary>
        /// Rebuilds every "name__000000"-style series in strDirectory into "name", deleting its
        /// parts once all are appended. Returns true when nothing needs doing, and false after the first
        /// series whose output is missing or on any exception.
        /// </summary>
        public async Task<bool> CombineSplitFiles(int iMaxSize, string strDirectory) {
            // Starts true, so a non-positive iMaxSize, an empty directory name or a directory with
            // no first parts all report success.
            bool bResult = true;
            try {
                App.Logger.Trace("Looking for split files to combine");
                DataAccess oDataAccess = new DataAccess();
                // A null strDirectory throws here, and the catch below turns that into false.
                if ((iMaxSize > 0) && (strDirectory.Length > 0)) {
                    // Only the first part of a series matches this pattern, so each series is
                    // handled once.
                    string[] arrStrFiles = Directory.GetFiles(strDirectory, "*.*__000000");
                    // One buffer of iMaxSize bytes is reused for every part, which is why a larger
                    // part is rejected below.
                    byte[] byBuffer = new byte[iMaxSize];
                    foreach (string strInFile in arrStrFiles) {
                        // For example, data.bin__000000 gives the output name data.bin, and the
                        // parts searched for are data.bin__*.
                        string strOutFile = strInFile.Replace("__000000", "");
                        App.Logger.Trace($"Working on [{strOutFile}] series");
                        string strFileName = Path.GetFileName(strOutFile);
                        // Composed file
                        using (FileStream OutputStream = new FileStream(strOutFile, FileMode.Create, System.IO.FileAccess.Write)) {
                            // Look for all split parts
                            string[] arrStrInFileParts = Directory.GetFiles(strDirectory, $"{strFileName}__*");
                            // Parts are ordered by suffix text. With six-digit zero-padded
                            // numbers, __000002 sorts before __000010, matching numeric order.
                            Array.Sort(arrStrInFileParts, StringComparer.InvariantCulture);
                            foreach (string strFilePart in arrStrInFileParts) {
                                App.Logger.Trace($"Appending [{strFilePart}] part");
                                // Get the current part  
                                using (FileStream InputStream = new FileStream(strFilePart, FileMode.Open, System.IO.FileAccess.Read)) {
                                    // A part larger than the buffer aborts the run before any
                                    // part of the series is deleted, leaving a partial output
                                    // file on disk.
                                    if (iMaxSize < InputStream.Length) {
                                        throw new Exception($"Split file size:<{InputStream.Length}> is larger than max buffer size:<{iMaxSize}>.");
                                    }
                                    // Each part is read into the shared buffer in one call, and
                                    // exactly the count read is written out.
                                    int iBytesRead = await InputStream.ReadAsync(byBuffer, 0, (int)InputStream.Length);
                                    await OutputStream.WriteAsync(byBuffer, 0, iBytesRead);
                                    InputStream.Close();
                                }
                                App.Logger.Trace($"Part [{strFilePart}] appended");
                            }
                            await OutputStream.FlushAsync();
                            OutputStream.Close();
                            // Delete the on-disk parts only once all of them are appended
                            foreach (string strFilePart in arrStrInFileParts) {
                                // If a deletion throws, the remaining parts stay on disk and the
                                // whole call returns false.
                                oDataAccess.DeleteFile(strFilePart);
                                App.Logger.Trace($"Part [{strFilePart}] deleted");
                            }
                        }
                        // Make sure the result is as expected
                        bResult = oDataAccess.FileExists(strOutFile);
                        long nFileSize = 0;
                        if (bResult) {
                            FileInfo oFileInfo = new FileInfo(strOutFile);
                            nFileSize = oFileInfo.Length;
                        }
                        App.Logger.Trace($"File [{strOutFile}] composed: {bResult.ToString()} size {nFileSize.ToString()}");
                        // bResult is overwritten for each series. The method returns true only if
                        // every series it handled produced its output, and a missing output stops
                        // the loop with later series still split.
                        if (!bResult) {
                            break;
                        }
                    }
                }
            }
            catch (Exception exception) {
                // Any exception, including an oversized part, skips the remaining series and makes
                // the result false.
                App.Logger.LogException(exception);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Converts a byte array to a file
        /// </summary>
        /// <param name="byteSrc">Input byte array</param>
        /// <param name="strFilename">Output filename</param>
        public void ByteArrayToFile(byte[] byteSrc, string strFilename) {
            try {
                // Blocking counterpart of ByteArrayToFileAsync, with the same replace-on-create
                // behaviour and log-only failures.
                using (FileStream fs = new FileStream(strFilename, FileMode.Create, System.IO.FileAccess.Write)) {
                    fs.Write(byteSrc, 0, byteSrc.Length);

                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
        }

        /// <summary>
        /// Converts a file to a byte array
        /// </summary>
        /// <param name="strFilename">Input filename</param>
        /// <returns>Output byte array</returns>
        public byte[] FileToByteArray(string strFilename) {
            byte[] byteDst = null;
            try {
                // Blocking counterpart of FileToByteArrayAsync: null on failure, and an empty
                // array for an empty file.
                using (FileStream fs = new FileStream(strFilename, FileMode.Open, System.IO.FileAccess.Read)) {
                    long nFilesize = fs.Length;
                    byteDst = new byte[nFilesize];
                    int nBytesRead = fs.Read(byteDst, 0, (int)nFilesize);

                    fs.Close();
                }
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
            return byteDst;
        }

        /// <summary>
        /// Converts a URI containing media store image Uri into the image data.
        /// </summary>
        /// <param name="strUri">Input URI to media store image</param>
        /// <returns>Output byte array</returns>
        public async Task<byte[]> ImageUriToByteArrayAsync(string strUri) {
            // See: https://stackoverflow.com/questions/11504096/how-to-get-real-path-from-uri-getting-from-image-rotatormultitouch-in-android/11506883#11506883
            byte[] oData = null;
            try {
                // Remains null when no media store row matches, and the method then returns null
                // without reading anything.
                Android.Net.Uri oUri = null;
                string[] arrProjection = { MediaStore.Images.Media.InterfaceConsts.Id };
                Android.Net.Uri oBaseUri = Android.Provider.MediaStore.Images.Media.ExternalContentUri;
                Android.Net.Uri oSearchUri = Android.Net.Uri.Parse(strUri);

                // Queries the ID of every image in external storage, with no selection, and walks
                // the rows until the first match.
                using (ICursor oCursor = Application.Context.ContentResolver.Query(oBaseUri, arrProjection, null, null, null)) {
                    if (oCursor.MoveToFirst()) {
                        int iIdColumn = oCursor.GetColumnIndex(MediaStore.Images.Media.InterfaceConsts.Id);
                        string strSearchUriPath = oSearchUri.Path;
                        do {
                            // Each candidate is the base content URI with the row's ID appended,
                            // so its path ends in that ID.
                            Android.Net.Uri oTempUri = Android.Net.Uri.WithAppendedPath(oBaseUri, oCursor.GetString(iIdColumn));
                            if (oTempUri != null) {
                                string strTempUriPath = oTempUri.Path;
                                // A row matches when the search path, ignoring case, ends with the
                                // candidate path or contains it followed by a slash. For example,
                                // candidate /external/images/media/42 matches paths ending in
                                // /media/42 or containing /media/42/. The added slash stops it
                                // from matching /media/421.
                                if (strSearchUriPath.EndsWith(strTempUriPath, StringComparison.OrdinalIgnoreCase) ||
                                    strSearchUriPath.Contains(strTempUriPath + "/", StringComparison.OrdinalIgnoreCase)) {
                                    oUri = oTempUri;
                                    break;
                                }
                            }
                        } while (oCursor.MoveToNext());
                    }
                }
                if (oUri != null) {
                    // The matched image's content is copied whole into memory and returned as a
                    // single array.
                    Stream oStream = Application.Context.ContentResolver.OpenInputStream(oUri);
                    using (MemoryStream oMemoryStream = new MemoryStream()) {
                        await oStream.CopyToAsync(oMemoryStream);
                        oData = oMemoryStream.ToArray();
                    }
                }
            }
            catch (Exception exception) {
                App.Logger.LogException(exception);
            }
            return oData;
        }
    }
}
