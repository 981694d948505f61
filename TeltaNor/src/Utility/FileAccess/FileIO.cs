/*
 * Forwards byte-array and file conversion, joining of split files and image loading to the
 * platform IFileIO implementation, in both async and synchronous forms.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TeltaNor.Utility.FileAccess
{
    public class FileIO : IFileIO
    {
        /// <summary>
        /// Static, so the platform service is resolved once for the type and shared by every FileIO
        /// instance.
        /// </summary>
        private static IFileIO oFileIO = DependencyService.Get<IFileIO>();

        public async Task ByteArrayToFileAsync(byte[] byteSrc, string strFilename)
        {
            // Awaiting passes on the platform task's completion or exception to the caller.
            await oFileIO.ByteArrayToFileAsync(byteSrc, strFilename);
        }

        public async Task<byte[]> FileToByteArrayAsync(string strFilename)
        {
            return await oFileIO.FileToByteArrayAsync(strFilename);
        }

        public async Task<bool> CombineSplitFiles(int iMaxSize, string strDirectory)
        {
            return await oFileIO.CombineSplitFiles(iMaxSize, strDirectory);
        }

        public void ByteArrayToFile(byte[] byteSrc, string strFilename)
        {
            oFileIO.ByteArrayToFile(byteSrc, strFilename);
        }

        public byte[] FileToByteArray(string strFilename)
        {
            return oFileIO.FileToByteArray(strFilename);
        }

        public async Task<byte[]> ImageUriToByteArrayAsync(string strUri)
        {
            return await oFileIO.ImageUriToByteArrayAsync(strUri);
        }
    }
}
