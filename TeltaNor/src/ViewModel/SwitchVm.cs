/*
 * Binds an on/off preference cell. Setting On to a new value stores the bool under RegistryKey
 * through AppReg and raises notification, while setting the same value does nothing. Init goes
 * through the On setter, so it also stores the value when it differs from the current one, which
 * starts as false.
 */
namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Switch (On/Off, True/False, representable as Binary 1/0) entry cells
    /// within the Preferences UI.
    /// </summary>
    public class SwitchVm : ViewModelBase {
        private bool _val;

        public SwitchVm(RegKey registryKey, string label) {
            RegistryKey = registryKey;
            Label = label;
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        public bool On {
            get {
                return _val;
            }
            set {
                if (value == _val) {
                    return;
                }
                SetProperty(ref _val, value, nameof(On));
                AppReg.Store(RegistryKey, _val);
                SetPropertyNotify(nameof(On));
            }
        }

        public bool IsCellEnabled {
            get { return AppReg.CanStore(RegistryKey); }
        }

        public void Init(bool val) {
            On = val;
        }
    }
}
