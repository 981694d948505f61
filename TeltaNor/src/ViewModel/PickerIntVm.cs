using System.Collections.Generic;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Integer drop-down picker cells within the Preferences UI.
    /// 
    /// This class demostrates how we can project and set-up pickers that take on
    /// Integer types as their Item values. This class could be duplicated for
    /// other data types or to be generic (templatized) when this need is anticipated.
    /// </summary>
    public class PickerIntVm : ViewModelBase {
        private PickerItemViewModel _item;

        private List<PickerItemViewModel> m_oItemList = new List<PickerItemViewModel>();

        public PickerIntVm(RegKey registryKey, string label) {
            RegistryKey = registryKey;
            Label = label;
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        public List<PickerItemViewModel> ItemList {
            get { return m_oItemList; }
            set { SetProperty(ref m_oItemList, value, nameof(ItemList)); }
        }

        public PickerItemViewModel Item {
            get {
                return _item;
            }
            set {
                // Compared by reference, so only the same item object counts as unchanged; a null
                // item clears the selection without storing a value.
                if (value == _item) {
                    return;
                }
                SetProperty(ref _item, value, nameof(Item));
                if (_item != null) {
                    AppReg.Store(RegistryKey, _item.Value);
                }
                SetPropertyNotify(nameof(Item));
            }
        }

        public bool IsCellEnabled {
            get { return AppReg.CanStore(RegistryKey); }
        }

        public void Init(int val) {
            // Items whose value is not an int are skipped; each match is selected and stored, so
            // the last match wins.
            foreach (var it in ItemList) {
                if (it != null) {
                    if (it.Value is int iValue) {
                        if (iValue == val) {
                            Item = it;
                        }
                    }
                }
            }
        }
    }
}
