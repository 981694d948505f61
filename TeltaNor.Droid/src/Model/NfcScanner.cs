using System.Threading.Tasks;
using TeltaNor.Model;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.Model.NfcScanner))]
namespace TeltaNor.Droid.Model {

    /// <summary>
    /// NFC on Android: MainActivity's foreground dispatch already delivers every tag through
    /// OnNewIntent, so a session needs no start; reading is available when it found an adapter.
    /// </summary>
    public class NfcScanner : INfcScanner {

        public Task BeginSession() {
            return Task.CompletedTask;
        }

        public bool IsNfcReadingAvailable() {
            return ((App)Xamarin.Forms.Application.Current).HasNfcAdapter;
        }
    }
}
