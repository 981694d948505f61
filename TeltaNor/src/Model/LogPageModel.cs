/*
 * Holds the log text for a page: ReadLog loads it from the shared log helper, and ClearLog empties
 * both the text and the stored log.
 */
using System;
using System.Threading.Tasks;

namespace TeltaNor.Model
{
    public class LogPageModel
    {
        public LogPageModel()
        {
        }
        public string Content { get; private set; } = string.Empty;

        public async System.Threading.Tasks.Task ReadLog()
        {
            Content = await App.m_logHelper.ReadLog();
        }             
        public void ClearLog()
        {
            Content = string.Empty;
            App.m_logHelper.ClearLog();
        }
    }
}
