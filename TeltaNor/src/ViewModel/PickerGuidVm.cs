/*
 * Backs a drop-down preference cell whose choices are PickerItemViewModel entries carrying Guid
 * values. The choices are supplied through ItemList. Init then picks the entry whose Guid matches
 * the saved value and assigns it to Item. The Item setter stores that entry's Value under
 * RegistryKey via AppReg and raises notification, and a selection made in the picker goes through
 * the same setter.
 */
using System;
using System.Collections.Generic;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Guid drop-down picker cells within the Preferences UI.
    /// </summary>
    public class PickerGuidVm : ViewModelBase {
        private PickerItemViewModel _item;

        private List<PickerItemViewModel> m_oItemList = new List<PickerItemViewModel>();

        public PickerGuidVm(RegKey registryKey, string label) {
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
                var item = value;
                // Reselecting the same item object is ignored; a null item is accepted but its value
                // is not stored.
                if (item == _item) {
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

        /// <summary>
        /// Walks the whole list without stopping at a match, so with duplicate Guids the last
        /// matching entry ends up selected. With no match, or with ItemList still empty, Item keeps
        /// its previous value. Entries whose Value is not a Guid are skipped, and a selected entry
        /// is stored again through the Item setter.
        /// </summary>
        public void Init(Guid val) {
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
