/*
 * Android logger, registered with the Xamarin.Forms dependency service, that appends messages to a
 * per-device log file and keeps one rotated older file. Append queues a message and then runs
 * Flush, which drains the whole queue on a thread-pool task and writes it as one block. When the
 * file grows past half the configured maximum, it becomes the rotated file. The queue and the
 * files are guarded by separate locks, so enqueuing never waits on disk I/O. ReadLog returns the
 * rotated text followed by the current text. All file errors are swallowed.
 */
using TeltaNor.Utility.FileAccess;
using System;
using System.Collections;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.Logger))]
namespace TeltaNor.Droid
{
    public class Logger : TeltaNor.Logger.ILogger
    {
        /// <summary>
        /// Current log, named after the device model, kept in the app data folder under the
        /// personal folder.
        /// </summary>
        protected string Filename { get; private set; }
        /// <summary>
        /// Previous generation of the log. Only one older generation is kept, because each rotation
        /// deletes it first.
        /// </summary>
        protected string FilenameOnRotation { get; private set; }

        public Logger()
        {
            // basePath is a static field, so it is already set when this constructor runs.
            Filename = Path.Combine(basePath, DataAccess.GetAppDataPath, DeviceInfo.Model + ".log");
            FilenameOnRotation = Path.Combine(basePath, DataAccess.GetAppDataPath, DeviceInfo.Model + ".0.log");

        }

        private static readonly string basePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Serializes every write, rotation, clear and read of the two log files.
        /// </summary>
        private readonly Object m_lockFiles = new Object();

        private StreamWriter GetWriter()
        {
            StreamWriter oWrite = File.AppendText(this.Filename);
            // Buffered writes are pushed out by the explicit Flush call in Flush.
            oWrite.AutoFlush = false;
            return oWrite;
        }

        /// <summary>
        /// Pending messages, touched only under its SyncRoot.
        /// </summary>
        private Queue m_queLog = new Queue();

        public async Task Flush()
        {
            Task oTask = Task.Run(() =>
            {
                string strResult = string.Empty;
                lock (this.m_queLog.SyncRoot)
                {
                    if (m_queLog.Count > 0)
                    {
                        // Drains every queued message into one newline-joined string. Messages
                        // from concurrent Append calls may all be written by whichever Flush runs
                        // first.
                        strResult = (string)m_queLog.Dequeue();
                        while (m_queLog.Count > 0)
                        {
                            strResult += "\n" + (string)m_queLog.Dequeue();
                        }
                    }
                }

                try
                {
                    // An empty result, for example when another Flush already drained the queue,
                    // means no file access.
                    if (string.IsNullOrEmpty(strResult)) return;

                    lock (this.m_lockFiles)
                    {
                        DataAccess oDataAccess = new DataAccess();
                        // Makes sure the folder exists before AppendText opens the file in it.
                        oDataAccess.CreateFolder(Path.GetDirectoryName(Filename));

                        using (StreamWriter oWrite = GetWriter())
                        {
                            oWrite.WriteLine(strResult);
                            oWrite.Flush();
                            oWrite.Close();
                            // A maximum of zero or less turns rotation off.
                            if (AppReg.MaximumLogFileSize > 0)
                            {
                                // if the file exceeds half of the maximum size, move it on.
                                long maxBytes = 1024L * AppReg.MaximumLogFileSize / 2;
                                // FileInfo is created after the writer is closed, so Length
                                // includes the block just written.
                                FileInfo file = new FileInfo(Filename);
                                // The maximum is in KB and the limit is half of it. For example,
                                // 2048 gives 1024 * 2048 / 2 = 1,048,576 bytes, so the two files
                                // together stay near the maximum.
                                if (file.Exists && file.Length > maxBytes)
                                {
                                    FileInfo fileOld = new FileInfo(FilenameOnRotation);
                                    // The old rotated file is deleted first, because
                                    // FileInfo.MoveTo fails when the destination already exists.
                                    if (fileOld.Exists)
                                    {
                                        fileOld.Delete();
                                    }
                                    file.MoveTo(FilenameOnRotation);
                                }
                            }
                        }   // using
                    }
                }
                catch (System.Exception)
                {
                    // Swallow it for now.
                }
            });

            await oTask; 
        }

        /// <summary>
        /// Every message triggers a Flush, and awaiting it means the message is on disk (or failed
        /// silently) when this completes.
        /// </summary>
        public async Task Append(string strMsg)
        {
            lock (this.m_queLog.SyncRoot)
            {
                m_queLog.Enqueue(strMsg);
            }
            await Flush().ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the rotated file but truncates the current one, so its path stays valid. Runs
        /// synchronously under the file lock.
        /// </summary>
        public void ClearLog()
        {
            try
            {
                lock (this.m_lockFiles)
                {
                    FileInfo oFile = new FileInfo(FilenameOnRotation);
                    if (oFile.Exists)
                    {
                        oFile.Delete();
                    }
                    if (File.Exists(Filename))
                    {
                        // Truncates the current log to empty instead of deleting it.
                        File.WriteAllText(Filename, "");
                    }
                }
            }
            catch (System.Exception)
            {
                // Swallow it for now.
            }
        }

        /// <summary>
        /// Returns the current log's text, or an empty string if it does not exist or cannot be
        /// read.
        /// </summary>
        protected async Task<string> ReadBaseLog()
        {
            Task<string> oTask = Task.Run(() =>
                {
                    string strText = string.Empty;
                    try
                    {
                        if (File.Exists(Filename))
                        {
                            lock (this.m_lockFiles)
                            {
                                strText = File.ReadAllText(Filename);
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        // Swallow it for now.
                    }
                    return strText;
                });

            return await oTask;
        }

        /// <summary>
        /// Same as ReadBaseLog, but for the rotated file.
        /// </summary>
        protected async Task<string> ReadRotatedLog()
        {
            Task<string> oTask = Task.Run(() =>
                {
                    string strText = string.Empty;
                    try
                    {
                        if (File.Exists(FilenameOnRotation))
                        {
                            lock (this.m_lockFiles)
                            {
                                strText = File.ReadAllText(FilenameOnRotation);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Swallow it for now.
                    }
                    return strText;
                });

            return await oTask;
        }

        public async Task<string> ReadLog()
        {
            // The rotated (older) text comes first, so the result reads in chronological order.
            string strText = await ReadRotatedLog() + await ReadBaseLog();
            return strText;
        }

        /// <summary>
        /// Test helper that resolves the file name against the log's app data folder. It takes no
        /// lock and lets exceptions propagate, as do the other two helpers.
        /// </summary>
        public string ForTestOnly_LoadAllText(string filename)
        {
            string path = Path.Combine(basePath, DataAccess.GetAppDataPath, filename);
            return File.ReadAllText(path);
        }

        public void ForTestOnly_StoreAllText(string filename, string text)
        {
            string path = Path.Combine(basePath, DataAccess.GetAppDataPath, filename);
            File.WriteAllText(path, text);
        }

        public byte[] ForTestOnly_LoadAllBytes(string filename)
        {
            string path = Path.Combine(basePath, DataAccess.GetAppDataPath, filename);
            return File.ReadAllBytes(path);
        }
    }
}
