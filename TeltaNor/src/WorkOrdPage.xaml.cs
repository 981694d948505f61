/*
 * Shows a work order's fields as a stack of labelled text views built from the view model's
 * MapField, and refreshes those views when input-view update messages arrive. The constructor
 * binds the view model and sets the load flag. The first OnAppearing builds the list. Messages are
 * received only between OnAppearing and OnDisappearing. The title view carries a go-back command
 * and a bound page title.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkOrdPage : ExPage
    {
        private ViewModel.WorkOrdPageViewModel m_oViewModel;
        /// <summary>
        /// True from construction until the first OnAppearing, so the list is built only once and
        /// later appearances keep the existing children.
        /// </summary>
        private bool m_bLoad;

        public WorkOrdPage(ViewModel.WorkOrdPageViewModel oViewModel)
        {
            // Only on UWP does the page use a custom title view, which
            // PopulateTitleViewItems_Default fills.
            if (Device.RuntimePlatform == Device.UWP)
            {
                this.UseTitleView = true;
            }

            InitializeComponent();

            m_oViewModel = oViewModel;
            this.BindingContext = oViewModel;
            this.ResetNavigationBarItems();

            m_bLoad = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the unsubscribe in OnDisappearing, so updates reach this page only while
            // it is shown.
            MessagingCenter.Subscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(this, MCNotifierInfoInputViewUpdate.NotifierID.ToString(), OnMessagingCenterInputViewUpdate);

            if (m_bLoad)
            {
                LoadTable();
                m_bLoad = false;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(this, MCNotifierInfoInputViewUpdate.NotifierID.ToString());
        }

        private void OnMessagingCenterInputViewUpdate(object oSender, MCNotifierInfoInputViewUpdate oInfo)
        {
            //更新 Validator 以及佈局
            this.StackLayoutWorkOrd.UpdateInputViews(oInfo.InputView);
        }

        public void LoadTable()
        {

            // Cleared first so a repeated call rebuilds rather than appends; if the binding
            // context is another type, the stack stays empty.
            StackLayoutWorkOrd.Children.Clear();

            if (this.BindingContext is ViewModel.WorkOrdPageViewModel)
            {

                // Adds one view per entry, in MapField's enumeration order.
                foreach (KeyValuePair<string, string> oKVP in m_oViewModel.MapField)
                {
                    var oExTextView = new ExTextView();
                    oExTextView.Label = oKVP.Key;
                    oExTextView.Text = oKVP.Value;
                    StackLayoutWorkOrd.Children.Add(oExTextView);
                }
            }
        }

        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iIndex = 0;
            // Each helper returns the next free column index, which the following helper takes as
            // its start.
            iIndex = this.SetTitleViewGoBackCmd(oGrid);
            iIndex = this.SetTitleViewPageTitle(oGrid, 0, iIndex, "PageTitle");
            oGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
            iIndex++;
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            // Only priority -1, the go-back button, is handled; other priorities are ignored.
            if (iPriority == -1)
            {
                this.RegisterTitleviewCmdGoBack(oButton);
            }
        }

        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            if (iPriority == -1)
            {
                this.UnregisterTitleviewCmdGoBack(oButton);
            }
        }

        protected override void SetPageTitle()
        {
            this.SetBinding(Page.TitleProperty, new Binding("PageTitle"));
        }
    }
}
