/*
 * A TabbedPage that hands safe-area handling, toolbar item creation and navigation to an
 * ExPageImpl helper built in its constructor. The constructor turns on the safe area and runs a
 * platform-chosen populate hook. OnAppearing reapplies insets and registers each helper toolbar
 * item; OnDisappearing unregisters them, so per-item hooks run once for each appearance.
 * Navigation wrappers forward to the helper, and the push variants then call the Unsubscribe hook.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor
{
    public class ExTabbedPage : TabbedPage
    {
        /// <summary>
        /// Assigned once in the constructor; the toolbar list the loops below walk lives here,
        /// separate from the page's own ToolbarItems collection.
        /// </summary>
        public ExPageImpl ExImpl { get; private set; }
        public ExTabbedPage ()
		{
            ExImpl = new ExPageImpl(this);
            ExImpl.SetUseSafeArea(true);
            // Runs inside the base constructor, so subclass overrides of the populate hooks
            // execute before the derived constructor body; fields assigned there are not yet set.
            PopulateExToolbarItems();
        }
		
		protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reapplied on every appearance, not only the first.
            ExImpl.SetSafeAreaInsets();
            RegisterToolbarItems();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            UnregisterToolbarItems();
        }

        #region Ex Toolbar Items
        private void PopulateExToolbarItems()
        {
            // Only iOS takes the iOS hook; every other platform takes the default one.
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
        /// Initialize & Populate the Toolbars for this Page
        /// </summary>
		protected virtual void SetToolbarItems()
        {
            // Copies each helper item into the page's visible ToolbarItems; it does not clear the
            // collection first.
            foreach (ToolbarItem oItem in ExImpl.ToolbarItems)
            {
                ToolbarItems.Add(oItem);
            }
        }

        /// <summary>
        /// Reset the toolbars
        /// </summary>
        protected void ResetToolbarItems()
        {
            ToolbarItems.Clear();
            // Clearing before refilling keeps the helper items from being added on top of earlier
            // copies.
            SetToolbarItems();
        }

        protected void RegisterToolbarItems()
        {
            foreach (ToolbarItem oItem in ExImpl.ToolbarItems)
            {
                RegisterToolbarItem(oItem);
            }
        }

        protected void UnregisterToolbarItems()
        {
            foreach (ToolbarItem oItem in ExImpl.ToolbarItems)
            {
                UnregisterToolbarItem(oItem);
            }
        }

        /// <summary>
        /// Thin forwarder; the helper builds the item, so the returned item is also the one the
        /// register loops later visit.
        /// </summary>
        protected ToolbarItem AddExToolbarItem(ToolbarItemOrder enOrder, int iPriority, string strBindingText, string strBindingIcon
            , string strBindingCommand = null, object oCommandParameter = null, Type oType = null)
        {
            return ExImpl.AddExToolbarItem(enOrder, iPriority, strBindingText, strBindingIcon, strBindingCommand, oCommandParameter, oType);
        }

        protected ToolbarItem AddExToolbarItemAction(int iPriority)
        {
            return ExImpl.AddExToolbarItemAction(iPriority);
        }

        /// <summary>
        /// Each += here must be matched by UnregisterToolbarItemAction, otherwise a second
        /// subscription makes one click run OnToolbarItemAction twice.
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
        /// Event handlers must return void, so the bool from OnToolbarItemAction is awaited and
        /// then dropped.
        /// </summary>
        private async void OnToolbarItemActionClicked(object sender, EventArgs e)
        {
            await OnToolbarItemAction();
        }
        #endregion

        #region Toolbar Items Implementation
        protected virtual void PopulateExToolbarItems_iOS()
        {

        }

        protected virtual void PopulateExToolbarItems_Default()
        {

        }
        protected virtual void SetToolbarItems_iOS()
        {

        }

        protected virtual void SetToolbarItems_Default()
        {

        }

        protected virtual void RegisterToolbarItem(ToolbarItem oItem)
        {

        }

        protected virtual void UnregisterToolbarItem(ToolbarItem oItem)
        {

        }

        protected virtual async System.Threading.Tasks.Task<bool> OnToolbarItemAction()
        {
            // Default returns an already completed true; overrides supply the real action.
            return await System.Threading.Tasks.Task.FromResult(true);
        }

        #endregion

        #region Navigation Operations
        public AppRootPage GetAppMainPage()
        {
            return ExImpl.GetAppMainPage();
        }

        protected async System.Threading.Tasks.Task ExPushAsync(Page oPage, bool bWrapNavPage = false)
        {
            // Unsubscribe runs only after the push has finished, letting a subclass release
            // subscriptions once this page is covered.
            await ExImpl.ExPushAsync(oPage, bWrapNavPage);
            Unsubscribe();
        }

        protected async System.Threading.Tasks.Task ExPopAsync(bool bIsNavPageWrapped = false)
        {
            // Pass true when the page was pushed with bWrapNavPage true, so the helper pops it;
            // otherwise the page's own Navigation stack is popped.
            if (bIsNavPageWrapped)
            {
                await ExImpl.ExPopAsync();
            }
            else
            {
                await Navigation.PopAsync();
            }
        }

        protected async System.Threading.Tasks.Task ExPushModalAsync(Page oPage)
        {
            await ExImpl.ExPushModalAsync(oPage);
            Unsubscribe();
        }

        protected async System.Threading.Tasks.Task ExPopModalAsync(bool bIsNavPageWrapped = false)
        {
            if (bIsNavPageWrapped)
            {
                await ExImpl.ExPopModalAsync();
            }
            else
            {
                await Navigation.PopModalAsync();
            }
        }

        /// <summary>
        /// Invokes default Xamarin PushModalAsync
        /// </summary>
        /// <param name="oPage">Page object that needs to be pushed in Stack</param>
        /// <param name="bIgnoreUILock">Ignore UI Lock. Setting this to True will not Acquire Lock</param>
        /// <returns>Task</returns>
        protected async System.Threading.Tasks.Task PushModalAsync(Page oPage, bool bIgnoreUILock = false)
        {
            // bIgnoreUILock is passed through unchanged; Unsubscribe follows as in the other push
            // methods.
            await ExImpl.PushModalAsync(oPage, bIgnoreUILock);
            Unsubscribe();
        }

        /// <summary>
        /// Called after each of the three push methods, never after a pop.
        /// </summary>
        protected virtual void Unsubscribe()
        {

        }
        #endregion
    }
}
