/*
 * Binds a free-text preference cell whose Text setter saves each changed string under its RegKey
 * through AppReg and raises change notification. Init goes through that same setter, so seeding a
 * value that differs from the current one also stores it.
 */
namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Text (read/write) entry cells within the Preferences UI.
    /// </summary>
    public class EntryTextVm : ViewModelBase {
        private string _val;

        public EntryTextVm(RegKey registryKey, string label) {
            RegistryKey = registryKey;
            Label = label;
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        public string Text {
            get {
                return _val;
            }
            set {
                // Plain string equality, so re-entering the same text, or null over null, causes
                // no store.
                if (value == _val) {
                    return;
                }
                SetProperty(ref _val, value, nameof(Text));
                AppReg.Store(RegistryKey, _val);
                SetPropertyNotify(nameof(Text));
            }
        }

        public bool IsCellEnabled {
            get { return AppReg.CanStore(RegistryKey); }
        }

        public void Init(string val) {
            Text = val;
        }
    }
}
