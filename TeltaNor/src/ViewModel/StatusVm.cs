/*
 * Shows a read-only status line whose Text is set either directly or from the display name of a
 * chosen list entry. Init scans ItemList for the entry whose Guid equals the given value and
 * assigns it to the private Item. Item stores that entry's Value under RegistryKey through AppReg
 * and copies its DisplayName into Text. Text never returns null and reads an unset value as empty.
 */
using System;
using System.Collections.Generic;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for read-only Status entry cells within the Preferences UI.
    /// </summary>
    public class StatusVm : ViewModelBase {
        private PickerItemViewModel _item;

        private string _Text;

        private List<PickerItemViewModel> m_oItemList = new List<PickerItemViewModel>();

        public StatusVm(RegKey registryKey, string label) {
            RegistryKey = registryKey;
            Label = label;
        }

        public RegKey RegistryKey { get; private set; }

        public string Label { get; private set; }

        public string Text {
            get {
                return _Text ?? string.Empty;
            }
            set {
                // There is no equality check, so every assignment raises notification, including
                // the copy of DisplayName made by Item.
                SetProperty(ref _Text, value, nameof(Text));
                SetPropertyNotify(nameof(Text));
            }
        }

        public List<PickerItemViewModel> ItemList {
            get { return m_oItemList; }
            set { SetProperty(ref m_oItemList, value, nameof(ItemList)); }
        }

        private PickerItemViewModel Item {
            get {
                return _item;
            }
            set {
                var item = value;
                if (item == _item) {
                    return;
                }
                SetProperty(ref _item, value, nameof(Item));
                AppReg.Store(RegistryKey, _item.Value);
                Text = _item.DisplayName;
                SetPropertyNotify(nameof(Item));
            }
        }

        public bool IsCellEnabled {
            get { return AppReg.CanStore(RegistryKey); }
        }

        public void Init(Guid val) {
            // Every match is assigned in turn, so the last matching entry wins; with no match,
            // Text and the stored value stay as they were.
            foreach (var it in ItemList) {
                if (it != null) {
                    if (it.Value is Guid gValue) {
                        if (gValue == val) {
                            Item = it;
                        }
                    }
                }
            }
        }
    }
}
