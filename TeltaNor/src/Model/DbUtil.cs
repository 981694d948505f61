/*
 * Copies an embedded resource of the executing assembly into a file, throwing AttnException when
 * the resource name isn't found.
 */
using System.IO;
using System.Reflection;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public static class DbUtil
    {
        public static void CreateFileFromResource(string resource, string filespec)
        {
            using (Stream rstream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
            {
                if (rstream == null)
                {
                    throw new AttnException();
                }

                using (FileStream fstream = File.OpenWrite(filespec))
                {
                    if (fstream == null)
                    {
                        throw new AttnException();
                    }

                    BinaryReader reader = new BinaryReader(rstream);
                    BinaryWriter writer = new BinaryWriter(fstream);

                    const int LENGTH = 1024;
                    byte[] buffer = new byte[LENGTH];
                    int iSize;
                    // Copies in 1024-byte chunks until Read returns 0 at end of stream; only iSize
                    // bytes are written, because a chunk may be partial.
                    while ((iSize = rstream.Read(buffer, 0, LENGTH)) > 0)
                    {
                        fstream.Write(buffer, 0, iSize);
                    }
                }
            }
        }
    }
}
