using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// View Model for Section categories on the Preferences UI. Not instantiated
    /// by the UI (as other cells are).
    /// 
    /// This class demonstrates how we can custom brand separate sections to meet
    /// various user interface design specifications.
    /// </summary>
    public class SectionVm : ViewModelBase {
        /// <summary>
        /// Header only; it stores no preference.
        /// </summary>
        public SectionVm(string label) {
            Label = label;
        }

        public string Label { get; private set; }
    }
}
