using System;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// A Name-Value pair of CLR Object type, plus a predefined practice
    /// of "pickers", these collections used by Xamarin.Forms.Picker.
    /// 
    /// The display name is expected to be localized to the user's current locale.
    /// 
    /// In the case of preferences stored to Xamarin.Essentials.AppPreferences (LocalState), the
    /// value_ pair can represent integer, Guid, or other (Object).
    /// </summary>
    public class PickerItemViewModel {
        public PickerItemViewModel() {
        }

        public PickerItemViewModel(int iValue, string strDisplayName) {
            Value = iValue;
            DisplayName = strDisplayName;
        }

        public PickerItemViewModel(Guid gValue, string strDisplayName) {
            Value = gValue;
            DisplayName = strDisplayName;
        }

        /// <summary>
        /// Held as object, so callers pattern-match on int or Guid to read it.
        /// </summary>
        public object Value { get; set; }

        public string DisplayName { get; set; }
    }
}
