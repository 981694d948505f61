/*
 * Contracts for Android hardware helpers: IBluetoothManager for a Bluetooth reading that can run
 * in the background, be polled with IsOperating and be cancelled, and ILaser for a barcode scanner
 * whose lifecycle calls each come with a Can... flag.
 */
using Android.App;
using TeltaNor.Model;
using System.Threading.Tasks;

namespace TeltaNor.Droid.Model
{
    public interface IBluetoothManager
    {
        void GetData();
        Task<object> GetDataAsync();
        /// <summary>
        /// Takes the device address and vibration data explicitly, unlike the parameterless
        /// overload.
        /// </summary>
        Task<object> GetDataAsync(VibrationData oVibration, string deviceAddress, bool bCreated);
        Task GetDataNoReturns();
        bool IsOperating();
        void Cancel();
        void SetReadingMode(bool bReadByByte);
        void SetCustomOperationTime(int iOperTime);
    }


    public interface ILaser
    {
        bool CanCreate { get; }
        void Create(Activity oActivity);
        bool CanDestroy { get; }
        void Destroy();
        bool CanStart { get; }
        Task Start();
        bool CanStop { get; }
        void Stop();
        string IntentFilterStr { get; }
        bool CanPutExtra { get; }
        string ReadBarcode();
        void ClearBarcode();
        bool CanRequestScan { get; }
        void RequestScan();
    }
}
