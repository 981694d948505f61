/*
 * A thin view model over LogPageModel for the log viewer page: reading and clearing are passed
 * straight to the model. Content reads the model's text on each get, so callers read it after
 * awaiting ReadLog.
 */
using System.Threading.Tasks;
using TeltaNor.Model;

namespace TeltaNor.ViewModel
{
    public class LogPageViewModel : ViewModelBase
    {
        public LogPageViewModel()
        {
            MyModel = new LogPageModel();
        }
        private LogPageModel MyModel { get; set; }

        public async Task ReadLog()
        {
            await MyModel.ReadLog();
        }

        public void ClearLog()
        {
            MyModel.ClearLog();
        }

        public string Content { get { return MyModel.Content; } }

        public string PageTitle { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_LogViewer; } }

        public string ClearLogCmdText { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_LogViewer_Clear; } }
        public string CopyToClipboardCmdText { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_LogViewer_CopyToClipboard; } }
    }
}
