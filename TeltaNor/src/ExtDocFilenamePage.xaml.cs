/*
 * Lets the user enter a filename for an external document, either as free text or through a
 * numeric entry that builds the filename in the view model. The view model decides the mode,
 * checks each edit and stores the result, while this page mirrors its accepted values into the
 * entries. The back button is blocked, so the page is left only through Cancel or OK. Each of
 * those sends the App a notification with a return code and the view model's Filename, then pops
 * the page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExtDocFilenamePage : ContentPage
    {
        ViewModel.ExtDocFilenamePageVm m_vm;
        /// <summary>
        /// Set in OnAppearing and never cleared. Until it is set, both text-change handlers return
        /// without doing anything.
        /// </summary>
        bool m_bAppeared;
        public ExtDocFilenamePage(ViewModel.ExtDocFilenamePageVm vm)
        {
            InitializeComponent();
            m_vm = vm;
            BindingContext = m_vm;
            if (m_vm.IsNumericInput)
            {
                xEntryFilename.IsTabStop = false;
                xEntryFilename.InputTransparent = true;   // This seems need so as to avoid the touching on Filename Entry field
                xEntryFilename.Effects.Add(new Effects.BorderlessInputEffect());    // Remove the borderline from Entry.
            }
            else
            {
                // Removes the second child of xFormBackground, so the XAML must keep the
                // numeric-only element at index 1.
                xFormBackground.Children.RemoveAt(1);
                xBtnSuggest.IsVisible = false;
                xBtnSuggest.IsEnabled = false;
            }
            // Together with OnBackButtonPressed, this leaves Cancel and OK as the only ways out.
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            // Disable Back Key so as to force user to endure tapping the Save button
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_bAppeared = true;
        }

        void OnTapSuggest(object sender, EventArgs oArgs)
        {
            if (!m_vm.IsNumericInput)
                return;
            xEntryNumericInput.Text = m_vm.SuggestNumericInputText();
        }
        async void OnTapCancel(object sender, EventArgs oArgs)
        {
            ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(
              new MCNotifierInfoExtDocFilenamePageUpdate(MCNotifierInfoExtDocFilenamePageUpdate.EnumReturnCode.Cancel, m_vm.Filename));
            // Nothing runs after this await, so the thread it resumes on does not matter.
            await this.Navigation.PopAsync().ConfigureAwait(false);
        }
        async void OnTapOkay(object sender, EventArgs oArgs)
        {
            // On failure the page stays open and focus goes back to the entry for the current
            // mode.
            if (!m_vm.ValidateFilenameAndSave(out string errMsg)) // Save filename to m_vm.
            {
                await DisplayAlert("", errMsg, TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK);
                if (m_vm.IsNumericInput)
                    xEntryNumericInput.Focus();
                else
                    xEntryFilename.Focus();
                return;
            }
            ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(
              new MCNotifierInfoExtDocFilenamePageUpdate(MCNotifierInfoExtDocFilenamePageUpdate.EnumReturnCode.OK, m_vm.Filename));
            await this.Navigation.PopAsync().ConfigureAwait(false);
        }

        void OnEntryNumericInput_TextChanged(object sender, TextChangedEventArgs args)
        {
            // 確認render完成再啟動validate，否則Validate中的重建entry.text時會因為re-entry而erase entry text.
            if (!m_bAppeared)
                return;

            if (!m_vm.IsNumericInput)
                return;

            // An accepted value updates the view model's Filename, which is copied into the
            // read-only filename entry. A rejected value puts the previous text back.
            if (m_vm.AssignNumericInputFromText(args.NewTextValue))
            {
                xEntryNumericInput.Text = args.NewTextValue;
                xEntryFilename.Text = m_vm.Filename;
                return;
            }
            xEntryNumericInput.Text = args.OldTextValue;
        }

        void OnEntryFilename_TextChanged(object sender, TextChangedEventArgs args)
        {
            // 確認render完成再啟動validate，否則Validate中的重建entry.text時會因為re-entry而erase entry text.
            if (!m_bAppeared)
                return;

            // In numeric mode only the numeric handler writes this entry, so its changes are
            // ignored here.
            if (!m_vm.IsNumericInput)
            {
                if (m_vm.AssignTextInput(args.NewTextValue))
                {
                    xEntryFilename.Text = args.NewTextValue;
                    return;
                }
                xEntryFilename.Text = args.OldTextValue;
            }
        }
    }
}
