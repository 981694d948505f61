/*
 * Selects one Bluetooth device manager on Android, drives it, and is registered as the
 * Xamarin.Forms dependency for IBluetoothServer. BluetoothMangerFactory maps an
 * EnumBluetoothDevices value to a new manager. BluetoothServer keeps the current manager in a
 * single field that all its methods share. Each data request cancels the held manager, waits 100
 * ms, replaces it with a fresh one from the factory and then asks it for data. Only the
 * four-argument GetBluetoothDataAsync can keep the previous manager. Exit, SetReadingMode and
 * IsOperating act on the last manager created and do nothing when there is none.
 */
using System;
using System.Threading.Tasks;
using TeltaNor.Model;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.Model.BluetoothServer))]
namespace TeltaNor.Droid.Model {
    internal class BluetoothMangerFactory {
        /// <summary>
        /// Returns a new manager for each of the three listed devices and null for any other value.
        /// </summary>
        public static IBluetoothManager GetBluetoothManager(EnumBluetoothDevices eDev) {
            IBluetoothManager oBluetoothManager = null;
            switch (eDev) {
                case EnumBluetoothDevices.e_TPI377BT:
                    oBluetoothManager = new TPI377BTManager();
                    break;
                case EnumBluetoothDevices.e_RaytekMX4BT:
                    oBluetoothManager = new RaytekMX4BTManager();
                    break;
                case EnumBluetoothDevices.e_Liberator:
                    oBluetoothManager = new LiberatorBTManager();
                    break;
                default:
                    break;
            }
            return oBluetoothManager;
        }
    }
    public class BluetoothServer : IBluetoothServer {
        /// <summary>
        /// Holds the manager from the most recent request, which the next request replaces and
        /// which Exit, SetReadingMode and IsOperating read.
        /// </summary>
        private IBluetoothManager m_BluetoothManager = null;

        public void GetBluetoothData(EnumBluetoothDevices eDev) {
            if (m_BluetoothManager != null) {
                m_BluetoothManager.Cancel();
                // Blocks the calling thread for 100 ms between cancelling the old manager and
                // creating the new one. In the async methods below this pause also runs on the
                // caller's thread, because it comes before the first await.
                System.Threading.Thread.Sleep(100);
                m_BluetoothManager = null;
            }
            // For an unlisted device this leaves the field null, so GetData is skipped and later
            // Exit or IsOperating calls find no manager.
            m_BluetoothManager = BluetoothMangerFactory.GetBluetoothManager(eDev);
            if (m_BluetoothManager != null) {
                m_BluetoothManager.GetData();
            }
        }

        public async Task GetBlueToothDataNoReturns(EnumBluetoothDevices eDev) {
            if (m_BluetoothManager != null) {
                m_BluetoothManager.Cancel();
                System.Threading.Thread.Sleep(100);
                m_BluetoothManager = null;
            }
            m_BluetoothManager = BluetoothMangerFactory.GetBluetoothManager(eDev);
            if (m_BluetoothManager != null) {
                await m_BluetoothManager.GetDataNoReturns();
            }
        }

        public async Task<object> GetBluetoothDataAsync(EnumBluetoothDevices eDev) {
            DataAcquered oData = new DataAcquered();
            if (m_BluetoothManager != null) {
                m_BluetoothManager.Cancel();
                System.Threading.Thread.Sleep(100);
                m_BluetoothManager = null;
            }
            m_BluetoothManager = BluetoothMangerFactory.GetBluetoothManager(eDev);
            if (m_BluetoothManager != null) {
                return await m_BluetoothManager.GetDataAsync();
            }
            else {
                // Unlike the two methods above, an unlisted device here produces a DataAcquered
                // failure with error code 1008 and a diagnostic. Otherwise the manager's own
                // result object is returned unchanged.
                oData.ResultCode = DataAcquered.EnumResult.Failure;
                oData.ErrorCode = 1008;
                oData.Diagnostic = "Could not create Bluetooth Manager";
                return oData;
            }
        }

        public async Task<object> GetBluetoothDataAsync(EnumBluetoothDevices eDev, VibrationData oVibration, string deviceAddress, bool bCreated) {
            DataAcquered oData = new DataAcquered();
            bool bTmp = bCreated;
            if (m_BluetoothManager != null) {
                // The existing manager is kept only when it is a LiberatorBTManager and bCreated
                // is true. In that case bTmp stays true and eDev is not consulted. Any other held
                // manager is cancelled and replaced, and the replacement is passed false.
                if (m_BluetoothManager.GetType() != typeof(LiberatorBTManager) || bCreated == false) {
                    m_BluetoothManager.Cancel();
                    System.Threading.Thread.Sleep(100);
                    m_BluetoothManager = null;
                    m_BluetoothManager = BluetoothMangerFactory.GetBluetoothManager(eDev);
                    bTmp = false;

                }
            }
            else {
                // With no manager held, a new one is always made and passed false, even when the
                // caller passed true.
                m_BluetoothManager = BluetoothMangerFactory.GetBluetoothManager(eDev);
                bTmp = false;
            }
            return await m_BluetoothManager.GetDataAsync(oVibration, deviceAddress, bTmp);
        }

        /// <summary>
        /// Cancels but keeps the reference, so SetReadingMode and IsOperating still reach the
        /// cancelled manager until the next request replaces it.
        /// </summary>
        public void Exit() {
            if (m_BluetoothManager != null) {
                m_BluetoothManager.Cancel();
            }
        }

        public void SetReadingMode(bool bReadByByte) {
            if (m_BluetoothManager != null) m_BluetoothManager.SetReadingMode(bReadByByte);
        }

        public bool IsOperating() {
            // Reports false when no manager has been created yet.
            bool bStatus = false;
            if (m_BluetoothManager != null) bStatus = m_BluetoothManager.IsOperating();
            return bStatus;
        }
    }
}
