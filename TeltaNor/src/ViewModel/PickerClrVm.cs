using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Color drop-down picker cells within the Preferences UI.
    /// 
    /// This class demostrates how we can control what is offered for a picker list
    /// by the named base colors in the XFC or XF and not rely on a pre-determined list.
    /// </summary>
    public class PickerClrVm : ViewModelBase {
        private Color? _val;

        public PickerClrVm(RegKey registryKey, string label) {
            RegistryKey = registryKey;
            Label = label;
            // The stored colour is read at construction; if it is null, reading ColorItem throws
            // on the cast.
            _val = AppReg.LoadColor(RegistryKey);
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        public Color ColorItem {
            get {
                return (Color)_val;
            }
            set {
                Color c = value;
                // A colour equal to the current one is ignored, so nothing is written.
                if (c == _val) {
                    return;
                }
                SetProperty(ref _val, value, nameof(ColorItem));
                AppReg.Store(RegistryKey, _val);
                SetPropertyNotify(nameof(ColorItem));
            }
        }

        public bool IsCellEnabled {
            get { return AppReg.CanStore(RegistryKey); }
        }

        public void Init(Color val) {
            // Goes through the setter, so a colour differing from the stored one is written back.
            ColorItem = val;
        }
    }
}
