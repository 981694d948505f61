/*
 * Binds an integer preference cell. The displayed Text is the string form of a cached int. Edits
 * from the UI are parsed, saved under the cell's RegKey through AppReg and announced. Init sets
 * the cached value directly, so the starting value is neither written back nor notified.
 */
namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Integer (read/write) entry cells within the Preferences UI.
    /// </summary>
    public class EntryIntVm : ViewModelBase {
        private int _val;

        public EntryIntVm(RegKey registryKey, string label) {
            RegistryKey = registryKey;
            Label = label;
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        public string Text {
            get {
                return _val.ToString();
            }
            set {
                // Text that does not parse as an int, such as "12a" or an empty string, is dropped
                // silently and the cached and stored values stay unchanged.
                if (!int.TryParse(value, out int data)) {
                    return;
                }
                if (data == _val) {
                    return;
                }
                _val = data;
                AppReg.Store(RegistryKey, _val);
                SetPropertyNotify(nameof(Text));
            }
        }

        public bool IsCellEnabled {
            get { return AppReg.CanStore(RegistryKey); }
        }

        public void Init(int val) {
            _val = val;
        }
    }
}
