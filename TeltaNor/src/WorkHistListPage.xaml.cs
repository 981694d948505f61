/*
 * Shows a list of work history entries from its view model, loading that view model once on first
 * appearance, and opens a work order page for a tapped entry. On UWP it builds a title view with a
 * go-back button and a bound page title, and pushes the order page modally; other platforms use
 * normal navigation.
 */
using System;
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkHistListPage : ExPage
    {
        /// <summary>
        /// Set in the constructor and cleared after the first load, so returning to this page does
        /// not reload the list.
        /// </summary>
        private bool m_bLoad;

        public WorkHistListPage(WorkHistListPageViewModel oViewModel)
        {
            if (Device.RuntimePlatform == "UWP")
            {
                UseTitleView = true;
            }
            InitializeComponent();
            BindingContext = oViewModel;
            ViewModel = oViewModel;
            ResetNavigationBarItems();
            m_bLoad = true;
        }

        public WorkHistListPageViewModel ViewModel { get; private set; }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (m_bLoad)
            {
                await ViewModel.Load();
                m_bLoad = false;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        private void OnListWorkHistItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
        {
            if (oArgs.SelectedItem != null)
            {
                // Clearing the selection at once keeps rows from staying highlighted, and opening
                // an entry is left to the tapped handler.
                ListWorkHist.SelectedItem = null;
            }
        }

        private async void OnListWorkHistItemTapped(object sender, ItemTappedEventArgs e)
        {
            WorkHistViewModel oWorkHist = e.Item as WorkHistViewModel;
            if (oWorkHist != null)
            {
                // The order view model combines this page's route model with the tapped entry's
                // model, and its Load is not awaited.
                WorkOrdPageViewModel oOrdViewModel = new WorkOrdPageViewModel(ViewModel.RouteModel, oWorkHist.Model);
                oOrdViewModel.Load();
                WorkOrdPage oPage = new WorkOrdPage(oOrdViewModel);
                if (Device.RuntimePlatform == "UWP")
                {
                    await PushModalAsync(oPage, false).ConfigureAwait(false);
                }
                else
                {
                    await Navigation.PushAsync(oPage).ConfigureAwait(false);
                }
            }
        }

        private void OnListWorkHistCellBindingContextChanged(object sender, EventArgs e)
        {
        }

        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iCol = 0;
            iCol = SetTitleViewGoBackCmd(oGrid);
            // The title binds to PageTitle, and a star-width column after it takes the remaining
            // width.
            iCol = SetTitleViewPageTitle(oGrid, 0, iCol, "PageTitle");
            oGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
            iCol++;
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            // Only priority -1, the go-back button, is wired, and other priorities are ignored.
            if (iPriority == -1)
            {
                RegisterTitleviewCmdGoBack(oButton);
            }
        }

        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            if (iPriority == -1)
            {
                UnregisterTitleviewCmdGoBack(oButton);
            }
        }

        protected override void SetPageTitle()
        {
            // The page title follows PageTitle on the binding context, which is the view model.
            SetBinding(Page.TitleProperty, new Binding("PageTitle", BindingMode.Default));
        }
    }
}
