/*
 * Declares platform-specific file I/O: byte arrays to and from files, in blocking and awaitable
 * forms, plus combining split files and reading image bytes from a URI.
 */
using System.IO;
using System.Threading.Tasks;

namespace TeltaNor.Utility.FileAccess
{
	// Platform specific interfaces
	public interface IFileIO
	{
		Task ByteArrayToFileAsync(byte[] byteSrc,  string strFilename);
		Task<byte[]> FileToByteArrayAsync(string strFilename);
		Task<bool>  CombineSplitFiles(int iMaxSize, string strDirectory);
		void ByteArrayToFile(byte[] byteSrc,  string strFilename);
		byte[] FileToByteArray(string strFilename);
		Task<byte[]> ImageUriToByteArrayAsync(string strUri);
	}
}
