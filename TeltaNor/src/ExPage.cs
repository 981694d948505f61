/*
 * A base content page that hands toolbar, title-view and navigation work to an ExPageImpl helper
 * created in its constructor, and exposes virtual hooks that derived pages override to supply
 * content and handlers. ResetNavigationBarItems rebuilds the title, the toolbar items and the
 * custom title view. The toolbar items and title-view buttons are stored in the helper.
 * OnAppearing walks those stored collections to register handlers and OnDisappearing walks them to
 * unregister, so a derived page must fill them (normally through ResetNavigationBarItems) before
 * the page appears. The push helpers call Unsubscribe once the helper's push call returns.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Page = Xamarin.Forms.Page;
using NavigationPage = Xamarin.Forms.NavigationPage;


namespace TeltaNor
{
	public class ExPage: ContentPage	
	{
		/// <summary>
		/// Set once in the constructor and shared with every toolbar, title-view and navigation
		/// call below; the helper owns the item list and the button dictionary that registration
		/// iterates.
		/// </summary>
		public ExPageImpl ExImpl { get; private set; }
        /// <summary>
        /// Reads false and ignores writes while ExImpl is null. Set it before
        /// ResetNavigationBarItems, because the title, title view and primary toolbar items all
        /// branch on it.
        /// </summary>
        protected bool UseTitleView
        {
            get
            {
                if (ExImpl == null) return false;
                return ExImpl.UseTitleView;
            }

            set 
            { 
                if (ExImpl != null) ExImpl.UseTitleView = value; 
            }
        }

		#region ContructorSect

		/// <summary>
		/// Safe-area use is turned on through the iOS platform-specific API as soon as the helper
		/// exists.
		/// </summary>
		public ExPage() 
		{
            ExImpl = new ExPageImpl(this);
            ExImpl.SetUseSafeArea(true);
        }

		#endregion

		#region LifeCycleSect

		/// <summary>
		/// Handlers are attached on each appearance and detached in OnDisappearing, so each visible
		/// period gets exactly one subscription per stored item.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
            ExImpl.SetSafeAreaInsets();
            RegisterNavigationBarItems();
        }

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			
            UnRegisterNavigationBarItems();
        }

		#endregion
        
        #region NavigationBarSect

        /// <summary>
        /// Title first, then toolbar, then title view; each step checks UseTitleView on its own, so
        /// a page shows either the plain title or the custom title view.
        /// </summary>
        protected void ResetNavigationBarItems()
        {
            ResetPageTitle();
            ResetToolbarItems();
            ResetTitleViewItems();
        }

        protected void RegisterNavigationBarItems()
        {
            RegisterToolbarItems();
            RegisterTitleviewCmds();
        }

        protected void UnRegisterNavigationBarItems()
        {
            UnregisterToolbarItems();
            UnregisterTitleviewCmds();
        }

        #endregion

        #region ToolbarSect

        /// <summary>
        /// With a custom title view the plain title is left alone, since the title view supplies
        /// its own title label.
        /// </summary>
        protected void ResetPageTitle()
        {
            if (UseTitleView == false)
            {
                SetPageTitle();
            }
        }

        protected virtual void SetPageTitle()
        {
        }

        /// <summary>
        /// iOS goes to its own hook, which by default falls through to the default hook.
        /// </summary>
        private void PopulateExToolbarItems()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                PopulateExToolbarItems_iOS();
            }
            else
            {
                PopulateExToolbarItems_Default();
            }
        }

        /// <summary>
        /// Copies the helper's list onto the page's real ToolbarItems, which is what the navigation
        /// bar displays.
        /// </summary>
        protected virtual void SetToolbarItems()
        {
            foreach (ToolbarItem oCtrl in ExImpl.ToolbarItems)
            {
                this.ToolbarItems.Add(oCtrl);
            }            
        }

        /// <summary>
        /// Both lists are cleared before repopulating; otherwise each reset would append duplicates
        /// of the previous items.
        /// </summary>
        protected void ResetToolbarItems()
        {
            ExImpl.ToolbarItems.Clear();

            this.ToolbarItems.Clear();
			
            // Overrides are expected to call AddExToolbarItem or AddExToolbarItemAction here,
            // which append to ExImpl.ToolbarItems for SetToolbarItems to copy.
            PopulateExToolbarItems();

			SetToolbarItems();
        }

        protected void RegisterToolbarItems()
        {
            foreach (ToolbarItem oCtrl in ExImpl.ToolbarItems)
            {
                RegisterToolbarItem(oCtrl);
            }
        }

        protected void UnregisterToolbarItems()
        {
            foreach (ToolbarItem oCtrl in ExImpl.ToolbarItems)
            {
                UnregisterToolbarItem(oCtrl);
            }
        }

        /// <summary>
        /// Binding arguments are property paths resolved against the page's BindingContext. Returns
        /// null for a primary item while UseTitleView is true.
        /// </summary>
        protected ToolbarItem AddExToolbarItem(ToolbarItemOrder enOrder, int iPriority, string strBindingText, string strBindingIcon = null, string strBindingCommand = null, object oCommandParameter = null, Type oType = null)
        {
            return ExImpl.AddExToolbarItem(enOrder, iPriority, strBindingText, strBindingIcon, strBindingCommand, oCommandParameter, oType);
        }

        protected ToolbarItem AddExToolbarItemAction(int iPriority)
        {
            return ExImpl.AddExToolbarItemAction(iPriority);
        }

        /// <summary>
        /// Not called by RegisterToolbarItems; a derived RegisterToolbarItem override decides which
        /// item gets the action handler.
        /// </summary>
        protected virtual void RegisterToolbarItemAction(ToolbarItem oItem)
        {
            oItem.Clicked += OnToolbarItemActionClicked;
        }
        
        protected virtual void UnregisterToolbarItemAction(ToolbarItem oItem)
        {
            oItem.Clicked -= OnToolbarItemActionClicked; 
        }

        /// <summary>
        /// The bool returned by OnToolbarItemAction is discarded here.
        /// </summary>
        private async void OnToolbarItemActionClicked(object sender, EventArgs e)
        {
            await OnToolbarItemAction();
        }

        protected virtual void PopulateExToolbarItems_iOS()
        {
            PopulateExToolbarItems_Default();
        }

        protected virtual void PopulateExToolbarItems_Default()
        {
            
        }

        protected virtual void RegisterToolbarItem(ToolbarItem oItem)
        {
        }

        protected virtual void UnregisterToolbarItem(ToolbarItem oItem)
        {
        }

        /// <summary>
        /// Default action does nothing and reports true.
        /// </summary>
        protected virtual async Task<bool> OnToolbarItemAction()
        {
            return await Task.FromResult<bool>(true);
        }

        #endregion

        #region TitleViewSect

        /// <summary>
        /// Builds a one-row grid whose columns are added by the populate hooks, wraps it in a
        /// vertical stack and installs it as the NavigationPage title view. Without UseTitleView
        /// nothing is set.
        /// </summary>
        protected void ResetTitleViewItems()
        {
            if (UseTitleView == true)
            {
                // A single star-height row; every title-view command in this design goes in row 0.
                Grid oGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
                oGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                PopulateTitleViewItems(oGrid);

                StackLayout oStack = new StackLayout() { Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Spacing = 10, IsVisible = true };
                oStack.Children.Add(oGrid);

                NavigationPage.SetTitleView(this, oStack);
            }
        }

        private void PopulateTitleViewItems(Grid oGrid)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                PopulateTitleViewItems_iOS(oGrid);
            }
            else
            {
                PopulateTitleViewItems_Default(oGrid);
            }
        }

        protected virtual void PopulateTitleViewItems_iOS(Grid oGrid)
        {
            PopulateTitleViewItems_Default(oGrid);
            return;
        }

        protected virtual void PopulateTitleViewItems_Default(Grid oGrid)
        {
            return;
        }

        /// <summary>
        /// Keys are the priorities given when the buttons were laid out; the go-back button is
        /// stored under -1, so an override can pick the right handler by key.
        /// </summary>
        protected void RegisterTitleviewCmds()
        {
            foreach (var oCmd in ExImpl.TitleViewCmds)
            {
                RegisterTitleviewCmd(oCmd.Key, oCmd.Value);
            }
        }

        protected void UnregisterTitleviewCmds()
        {
            foreach (var oCmd in ExImpl.TitleViewCmds)
            {
                UnregisterTitleviewCmd(oCmd.Key, oCmd.Value);
            }
        }

        /// <summary>
        /// Returns the next free column, so calls can be chained left to right; see ExPageImpl for
        /// the column arithmetic.
        /// </summary>
        protected int SetTitleViewCmd(Grid oGrid, int iRow, int iCol, int iPriority, string strBindingSource, double dCmdImgScale=0.5, bool bLeftSpace=true, bool bRightSpace=true, string strBindingCommand=null, object oCommandParameter=null, Type oType=null)
        {
            return ExImpl.SetTitleViewCmd(oGrid, iRow, iCol, iPriority, strBindingSource, dCmdImgScale, bLeftSpace, bRightSpace, strBindingCommand, oCommandParameter, oType);
        }

        /// <summary>
        /// Always places the back button at row 0, column 0.
        /// </summary>
        protected int SetTitleViewGoBackCmd(Grid oGrid)
        {
            return ExImpl.SetTitleViewGoBackCmd(oGrid);
        }

        protected int SetTitleViewActionCmd(Grid oGrid, int iRow, int iCol, int iPriority)
        {
            return ExImpl.SetTitleViewActionCmd(oGrid, iRow, iCol, iPriority);
        }

        protected int SetTitleViewPageTitle(Grid oGrid, int iRow, int iCol, string strBindingSource)
        {
            return ExImpl.SetTitleViewPageTitle(oGrid, iRow, iCol, strBindingSource);
        }

        protected virtual void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
        }

        protected virtual void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
        }

        /// <summary>
        /// A derived RegisterTitleviewCmd override can route the button stored under priority -1
        /// here.
        /// </summary>
        protected virtual void RegisterTitleviewCmdGoBack(Button oButton)
        {
            oButton.Clicked += OnTitleviewCmdGoBackClicked;
        }

        protected virtual void UnregisterTitleviewCmdGoBack(Button oButton)
        {
            oButton.Clicked -= OnTitleviewCmdGoBackClicked;
        }

        private async void OnTitleviewCmdGoBackClicked(object sender, EventArgs e)
        {
            await this.OnTitleviewCmdGoBack();
        }

        /// <summary>
        /// Because of ConfigureAwait(false), nothing after this await is bound to the UI thread.
        /// </summary>
        protected virtual async Task OnTitleviewCmdGoBack()
        {
            await this.Navigation.PopModalAsync().ConfigureAwait(false);
        }

        protected virtual void RegisterTitleviewCmdAction(Button oButton)
        {
            oButton.Clicked += OnTitleviewCmdActionClicked;
        }

        protected virtual void UnregisterTitleviewCmdAction(Button oButton)
        {
            oButton.Clicked -= OnTitleviewCmdActionClicked;
        }

        private async void OnTitleviewCmdActionClicked(object sender, EventArgs e)
        {
            await this.OnTitleviewCmdAction();
        }

        /// <summary>
        /// Default action does nothing and reports true.
        /// </summary>
        protected virtual async Task<bool> OnTitleviewCmdAction()
        {
            return await Task.FromResult<bool>(true);
        }

        #endregion


        #region NavigationSect

        public AppRootPage GetAppMainPage()
        {
            return ExImpl.GetAppMainPage();
        }

        /// <summary>
        /// Unsubscribe runs whenever the helper returns, which includes a push that was skipped
        /// because the navigation lock was unavailable, or one that failed and was only logged.
        /// </summary>
        protected async Task ExPushAsync(Page oPage, bool bWrapNavPage = false)
        {
            await ExImpl.ExPushAsync(oPage, bWrapNavPage);
            this.Unsubscribe();
        }

        /// <summary>
        /// Pass true when the page was pushed with bWrapNavPage on Android, since that push went
        /// onto the app main page's stack rather than this page's.
        /// </summary>
        protected async Task ExPopAsync(bool bIsNavPageWrapped = false)
        {
            if (bIsNavPageWrapped == true) 
            {
                await ExImpl.ExPopAsync();
            }
            else
            {
                await this.Navigation.PopAsync();
            }
        }

        protected async Task ExPushModalAsync(Page oPage)
        {

            await ExImpl.ExPushModalAsync(oPage);
            this.Unsubscribe();
        }

        protected async Task ExPopModalAsync(bool bIsNavPageWrapped = false)
        {
            if (bIsNavPageWrapped == true)
            {
                await ExImpl.ExPopModalAsync();
            }
            else
            {
                await this.Navigation.PopModalAsync();
            }
        }

        /// <summary>
        /// With bIgnoreUILock true the push happens even if another navigation holds the lock.
        /// </summary>
        protected async Task PushModalAsync(Page oPage, bool bIgnoreUILock = false)
        {
            await ExImpl.PushModalAsync(oPage, bIgnoreUILock);
            this.Unsubscribe();
        }

        protected virtual void Unsubscribe()
        {
        }

        #endregion
    }
}
