/*
 * Backs the product-key preference cell. ProdKey stores each changed key through AppReg and
 * notifies, while LicenseStatus is display text that is never stored. Init first assigns the key,
 * which saves it when it differs from the current value, and only then fills LicenseStatus from
 * License.DetermineStatusDescription.
 */
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for ProdKey entry cells within the Preferences UI.
    /// </summary>
    public class ProdKeyVm : ViewModelBase {
        private string _ProdKey;
        private string _LicenseStatus;

        public ProdKeyVm(RegKey registryKey, string label) {
            RegistryKey = RegKey.ProductKey;
            Label = label;
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        public string ProdKey {
            get {
                return _ProdKey;
            }
            set {
                if (value == _ProdKey) {
                    return;
                }
                SetProperty(ref _ProdKey, value, nameof(ProdKey));
                AppReg.Store(RegistryKey, _ProdKey);
                SetPropertyNotify(nameof(ProdKey));
            }
        }

        public string LicenseStatus {
            get {
                return _LicenseStatus;
            }
            set {
                // Unlike ProdKey there is no equality check and no AppReg write, so every
                // assignment raises notification.
                SetProperty(ref _LicenseStatus, value, nameof(LicenseStatus));
                SetPropertyNotify(nameof(LicenseStatus));
            }
        }

        public bool IsCellEnabled {
            get { return AppReg.CanStore(RegistryKey); }
        }

        public void Init(string strProdKey) {
            ProdKey = strProdKey;
            LicenseStatus = License.DetermineStatusDescription();
        }
    }
}
