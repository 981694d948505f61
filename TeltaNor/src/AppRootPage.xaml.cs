/*
 * Hosts the app's flyout root page, whose detail area is a navigation page that starts on the
 * sign-in page and whose menu list decides which page is shown. Menu taps are routed by item ID:
 * sign-out and exit are handled directly, and any other ID replaces the detail page with an
 * instance of the item's target type. The public sign-in, sign-out and navigation methods reach
 * the menu view model through the master page's binding context. Where needed they update that
 * view model first, then fetch a menu item by one of the ID constants and hand it to
 * SetDetailPage. When the binding context is not an AppRootMasterPageViewModel, these methods do
 * nothing.
 */
using System;
using Xamarin.Forms;

namespace TeltaNor {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AppRootPage : global::Xamarin.Forms.FlyoutPage {
        /// <summary>
        /// These values are compared with AppRootMenuItemViewModel.ID and used as keys for
        /// GetListSourceItem, so each must equal the ID of the matching menu entry.
        /// </summary>
        private const int MENU_ID_SIGNIN = 0;
        private const int MENU_ID_SIGNOUT = 1;
        private const int MENU_ID_EXIT = 2;
        private const int MENU_ID_LICENSE = 3;
        private const int MENU_ID_MENU = 4;
        private const int MENU_ID_ROUTE = 5;
        
        public AppRootPage() {
            this.FlyoutLayoutBehavior = global::Xamarin.Forms.FlyoutLayoutBehavior.Popover;
            global::Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            this.InitializeComponent();
            // Detail must stay a NavigationPage, because SetDetailPage casts it to one and reads
            // its CurrentPage.
            this.Detail = new global::Xamarin.Forms.NavigationPage(new SigninPage());
            TeltaNor.Util.TEMP_PageStyles(this.Detail);
            this.MasterPage.ListView.ItemSelected += this.ListView_ItemSelected;
            this.MasterPage.ListView.ItemTapped += this.OnListViewItemTapped;
            this.MasterPage.ListView.SelectionMode = global::Xamarin.Forms.ListViewSelectionMode.None;
            this.IsPresentedChanged += OnIsPresentedChanged;
        }
        
        /// <summary>
        /// Clears any selection so a row never stays highlighted; the null check keeps the reset to
        /// null from being handled again.
        /// </summary>
        private void ListView_ItemSelected(object sender, Xamarin.Forms.SelectedItemChangedEventArgs e) {
            if ((e.SelectedItem != null)) {
                this.MasterPage.ListView.SelectedItem = null;
            }
        }
        
        private void OnListViewItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e) {
            // Tapped items that are not AppRootMenuItemViewModel are ignored.
            TeltaNor.ViewModel.AppRootMenuItemViewModel oItem = e.Item as TeltaNor.ViewModel.AppRootMenuItemViewModel;
            if ((oItem != null))  {
                this.OnListViewItemTapped(oItem);
            }
        }

        /// <summary>
        /// oItem must not be null, because its ID is read without a check.
        /// </summary>
        public void OnListViewItemTapped(TeltaNor.ViewModel.AppRootMenuItemViewModel oItem) {
           switch (oItem.ID) {
            case MENU_ID_SIGNOUT:
                        OnSignOut();
                        break;
            case MENU_ID_EXIT:
                        (DependencyService.Get<IAppManager>() as IAppManager)?.Exit();
                        break;
            default:
                        SetDetailPage(oItem);
                        break;
            }
        }
        
        public void SetDetailPage(TeltaNor.ViewModel.AppRootMenuItemViewModel oItem)
        {
            if (oItem != null) {
                // If the current page already has the target type, no page is created, so that
                // page and its stack are kept. A null TargetType never equals a page type, so a
                // new AppRootDetailPage is built on every such call.
                if ((this.Detail as NavigationPage).CurrentPage.GetType() != oItem.TargetType) {
                    Page newPage = (Page)Activator.CreateInstance(oItem.TargetType != null ? oItem.TargetType : typeof(AppRootDetailPage));
                    this.Detail = new NavigationPage(newPage);
                    TeltaNor.Util.TEMP_PageStyles(this.Detail);
                }

                // Closing the flyout and clearing the selection happen even when the page was not
                // replaced.
                IsPresented = false;
                MasterPage.ListView.SelectedItem = null;
            }
        }

        /// <summary>
        /// IsPresentedChanged fires on both opening and closing; only opening reloads the menu.
        /// </summary>
        private void OnIsPresentedChanged(object sender, EventArgs e) {
            if (IsPresented) {
                TeltaNor.ViewModel.AppRootMasterPageViewModel viewModel = this.MasterPage.BindingContext as TeltaNor.ViewModel.AppRootMasterPageViewModel;
                if (viewModel != null) {
                    viewModel.Load();
                }
            }
        }

        private void PopulateDetailPage() {

        }

        public void OnSignIn()
        {
            TeltaNor.ViewModel.AppRootMasterPageViewModel viewModel = this.MasterPage.BindingContext as TeltaNor.ViewModel.AppRootMasterPageViewModel;
            if (viewModel != null) {
                viewModel.OnSignIn();

                // An active license goes to the MENU_ID_MENU entry, otherwise to the license
                // entry; SetDetailPage does nothing if the lookup gives null.
                ViewModel.AppRootMenuItemViewModel oItem = TeltaNor.Model.License.IsActive() 
                                                            ? viewModel.GetListSourceItem(MENU_ID_MENU)
                                                            : viewModel.GetListSourceItem(MENU_ID_LICENSE);

                SetDetailPage(oItem);
            }
        }

        public void SignInPrompt()
        {
            TeltaNor.ViewModel.AppRootMasterPageViewModel viewModel = this.MasterPage.BindingContext as TeltaNor.ViewModel.AppRootMasterPageViewModel;
            if (viewModel != null) {
                viewModel.SignInPrompt();
                SetDetailPage(viewModel.GetListSourceItem(MENU_ID_SIGNIN));
            }
        }

        public void OnSignOut()
        {
            TeltaNor.ViewModel.AppRootMasterPageViewModel viewModel = this.MasterPage.BindingContext as TeltaNor.ViewModel.AppRootMasterPageViewModel;
            if (viewModel != null) {
                viewModel.OnSignOut();
                SetDetailPage(viewModel.GetListSourceItem(MENU_ID_SIGNIN));
            }
        }

        public void OnRouteSelected()
        {
            TeltaNor.ViewModel.AppRootMasterPageViewModel viewModel = this.MasterPage.BindingContext as TeltaNor.ViewModel.AppRootMasterPageViewModel;
            if (viewModel != null) {
                SetDetailPage(viewModel.GetListSourceItem(MENU_ID_ROUTE));
            }
        }

        public void OnNavigateToRouteList()
        {
            TeltaNor.ViewModel.AppRootMasterPageViewModel viewModel = this.MasterPage.BindingContext as TeltaNor.ViewModel.AppRootMasterPageViewModel;
            if (viewModel != null) {
                SetDetailPage(viewModel.GetListSourceItem(MENU_ID_MENU));
            }
        }

        /// <summary>
        /// Only the view model is told; the detail page is left as it is.
        /// </summary>
        public void OnProductKeyUpdated()
        {
            TeltaNor.ViewModel.AppRootMasterPageViewModel viewModel = this.MasterPage.BindingContext as TeltaNor.ViewModel.AppRootMasterPageViewModel;
            if (viewModel != null) {
                viewModel.OnProductKeyUpdated();
            }
        }
    }
}
