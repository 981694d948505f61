/*
 * Work request list page for a route: it shows the view model's rows with a Skia drawn check box,
 * and its toolbar adds or deletes requests. The view model is loaded on the first OnAppearing
 * only; later reloads come from the WorkReqPage reply that OpenWorkReqPage subscribes to before
 * pushing that page modally. Toolbar items are created by PopulateExToolbarItems_Default and their
 * Clicked handlers are attached and detached by Priority. On UWP a title view carries the go-back
 * button and the bound page title.
 */
using System;
using System.Threading.Tasks;
using SkiaSharp.Views.Forms;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkReqListPage : ExPage
    {
        /// <summary>
        /// The values double as ToolbarItem.Priority, which RegisterToolbarItem switches on.
        /// </summary>
        public enum EnumToolbarItemPriority
        {
            /// <summary>
            /// Add is 0 and Delete is 1, the Priority values that RegisterToolbarItem and
            /// UnregisterToolbarItem test.
            /// </summary>
            Add,
            Delete,
        }

        /// <summary>
        /// True from the constructor until the first load completes, so coming back from another
        /// page does not reload by itself.
        /// </summary>
        private bool m_bLoad;

        public WorkReqListPage(WorkReqListPageViewModel oViewModel)
        {
            // Set before ResetNavigationBarItems runs, so the title view path is taken on UWP.
            if (Device.RuntimePlatform == "UWP")
            {
                UseTitleView = true;
            }
            InitializeComponent();
            BindingContext = oViewModel;
            ViewModel = oViewModel;
            ResetNavigationBarItems();
            // The flag is cleared only after Load finishes, so an appearance while that load is
            // still running starts another one.
            m_bLoad = true;
        }

        public WorkReqListPageViewModel ViewModel { get; private set; }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (m_bLoad)
            {
                await ViewModel.Load();
                m_bLoad = false;
            }
        }

        private void OnListWorkReqItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
        {
            // Rows open by a tap on their text and select by a tap on their check box, so the
            // list keeps no highlighted row.
            if (oArgs.SelectedItem != null)
            {
                // Clearing the selection raises this event again with null, which the check above
                // ignores.
                ListWorkReq.SelectedItem = null;
            }
        }

        private async void OnListWorkReqItemTapped(object sender, EventArgs e)
        {
            // A tap on the row text opens a view model built from that row's model, not the row
            // view model itself.
            if ((sender as View).BindingContext is WorkReqViewModell oWorkReq)
            {
                await OpenWorkReqPage(new WorkReqPageViewModel(oWorkReq.Model));
            }
        }

        private void OnIsSelectedViewTapped(object sender, EventArgs e)
        {
            // A cell whose context is not a WorkReqViewModell passes null.
            ViewModel.OnSelectWorkReq((sender as View).BindingContext as WorkReqViewModell);
        }

        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs args)
        {
            // The canvas is cleared on every paint, so a cell without a work request context stays
            // blank.
            args.Surface.Canvas.Clear();
            if ((sender as SKCanvasView).BindingContext is WorkReqViewModell oWorkReq)
            {
                UtilitySkia.DrawPictureSvg(args, GetType(), oWorkReq.IsSelected ? UtilitySkia.GetCheckBoxCheckedSvg() : UtilitySkia.GetCheckBoxUncheckedSvg());
            }
        }

        private void OnListWorkReqCellBindingContextChanged(object sender, EventArgs e)
        {
            // Recycled cells show another row, so the check box is redrawn for it.
            (sender as ViewCell).FindByName<SKCanvasView>("IsSelectedView").InvalidateSurface();
        }

        /// <summary>
        /// WorkReqPage closes itself with PopModalAsync, so it is pushed modally. It reports OK after
        /// a save or delete, and the list is then read again.
        /// </summary>
        private async Task OpenWorkReqPage(WorkReqPageViewModel oWorkReqViewModel)
        {
            // Subscribed before the push so the reply sent when WorkReqPage closes is not missed.
            MessagingCenter.Subscribe<MCNotifierWorkReqPageUpdate, MCNotifierInfoWorkReqPageUpdate>(this, MCNotifierInfoWorkReqPageUpdate.NotifierID.ToString(), OnMessagingCenterWorkReqPageUpdate);
            await PushModalAsync(new WorkReqPage(oWorkReqViewModel));
        }

        private async void OnMessagingCenterWorkReqPageUpdate(object oSender, MCNotifierInfoWorkReqPageUpdate oInfo)
        {
            // Unsubscribing first limits each opened page to one handled reply, whatever its
            // return code; only OK reloads.
            MessagingCenter.Unsubscribe<MCNotifierWorkReqPageUpdate, MCNotifierInfoWorkReqPageUpdate>(this, MCNotifierInfoWorkReqPageUpdate.NotifierID.ToString());
            if (MCNotifierInfoWorkReqPageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                await ViewModel.Load();
            }
        }

        private async void OnToolbarItemAddClicked(object sender, EventArgs e)
        {
            await OpenWorkReqPage(new WorkReqPageViewModel(ViewModel.RouteModel));
        }

        private async void OnToolbarItemDeleteClicked(object sender, EventArgs e)
        {
            // A No answer leaves the list unchanged.
            if (await DisplayAlert(ViewModel.PageTitle, TeltaNorRes.IDS_WorkReqListPage_ConfirmDelete, TeltaNorRes.IDS_Yes, TeltaNorRes.IDS_No))
            {
                await ViewModel.OnDeleteWorkReq();
            }
        }

        protected override void PopulateExToolbarItems_Default()
        {
            // The text values name view model properties.
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Add, "ToolbarItemAdd", null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Delete, "ToolbarItemDelete", null);
        }

        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            // Priorities other than Add and Delete get no handler.
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Add:
                    oItem.Clicked += OnToolbarItemAddClicked;
                    break;
                case (int)EnumToolbarItemPriority.Delete:
                    oItem.Clicked += OnToolbarItemDeleteClicked;
                    break;
            }
        }

        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            // Mirrors RegisterToolbarItem so each handler attached there is removed here.
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.Add:
                    oItem.Clicked -= OnToolbarItemAddClicked;
                    break;
                case (int)EnumToolbarItemPriority.Delete:
                    oItem.Clicked -= OnToolbarItemDeleteClicked;
                    break;
            }
        }

        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iCol = 0;
            // The go-back command returns the next free column, where the title is placed.
            iCol = SetTitleViewGoBackCmd(oGrid);
            iCol = SetTitleViewPageTitle(oGrid, 0, iCol, "PageTitle");
            // The star column takes the remaining width to the right of the title.
            oGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
            iCol++;
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            // Only priority -1, the go-back button, gets a handler; other title view buttons are
            // ignored.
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
            // The page title follows the view model's PageTitle property.
            SetBinding(Page.TitleProperty, new Binding("PageTitle", BindingMode.Default));
        }
    }
}
