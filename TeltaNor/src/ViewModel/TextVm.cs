namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Text (read-only) entry cells within the Preferences UI, with
    /// ability to specify what the text when the property Text is empty or null.
    /// </summary>
    public class TextVm : ViewModelBase {
        private string _val;

        public TextVm(RegKey registryKey, string label) {
            RegistryKey = registryKey;
            Label = label;
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        /// <summary>
        /// Specifies what to show when <see cref="Text"/> is empty-ish (not significant visible data).
        /// </summary>
        public string ShowWhenEmpty { get; set; }

        public string Text {
            get {
                // The placeholder is shown only when the real value is null or whitespace and a
                // non-blank placeholder is set; the stored value is unaffected.
                if (string.IsNullOrWhiteSpace(_val) && !string.IsNullOrWhiteSpace(ShowWhenEmpty)) {
                    return ShowWhenEmpty;
                }
                return _val;
            }
            set {
                // Compares the raw stored value, not the placeholder that the getter may return.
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
