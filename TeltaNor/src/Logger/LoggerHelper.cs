/*
 * Implements ILogger by forwarding every call to a platform-specific ILogger. Xamarin.Forms
 * DependencyService resolves that logger once, into a static field shared by every LoggerHelper
 * instance, when the class is first used.
 */
using System;
using System.Threading.Tasks;
using System.Linq;

namespace TeltaNor.Logger
{
    /// <summary>
    /// Reference: https://blog.xamarin.com/seamless-navigation-with-xamarin-forms-and-dependency-injection-di/
    /// </summary>
    public class LoggerHelper : ILogger
    {
        static ILogger logger = Xamarin.Forms.DependencyService.Get<ILogger>();

        public async Task Append(string strMsg)
        {
            // ConfigureAwait(false) lets the rest of Append run off the caller's synchronization
            // context, whereas ReadLog's plain await resumes on it.
            await logger.Append(strMsg).ConfigureAwait(false);
        }

        public void ClearLog()
        {
            logger.ClearLog();
        }

        public Task Flush()
        {
            return logger.Flush();
        }

        public async Task<string> ReadLog()
        {
            return await logger.ReadLog();
        }

        public string ForTestOnly_LoadAllText(string filename)
        {
            return logger.ForTestOnly_LoadAllText(filename);
        }

        public byte[] ForTestOnly_LoadAllBytes(string filename)
        {
            return logger.ForTestOnly_LoadAllBytes(filename);
        }

        public void ForTestOnly_StoreAllText(string filename, string text)
        {
            logger.ForTestOnly_StoreAllText(filename, text);
        }

    }
}
