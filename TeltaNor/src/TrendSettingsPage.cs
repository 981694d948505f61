/*
 * Builds the settings screen for a trend chart view model. The constructor binds the page to the
 * model and fills a vertical scroll view with rows that ViewNew creates from the model's axis,
 * plot and cursor sub-models. While the page is shown, it listens for the input-view update
 * message and passes each message's view to the layout. Color-picker launches are handled by the
 * SettingsPage base through the base calls in OnAppearing and OnDisappearing. The reset, title and
 * title-view overrides forward to the view model or to ExPage helpers.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
	{
    public class TrendSettingsPage : SettingsPage
		{
		#region _________________ Local Constants ___________________________
		#endregion

		#region _________________ Local Enums _______________________________
		#endregion

		#region _________________ Local Data Types __________________________
		#endregion

		#region _________________ Local Classes _____________________________
		#endregion

		#region _______________________ Local attributes _______________________

		/// <summary>
		/// Trend chart view model from the constructor. It is the BindingContext and the source of
		/// every row, and ResetToDefaults delegates to it.
		/// </summary>
		private TeltaNor.ViewModel.TrendChartVm m_vm;


		/// <summary>
		/// Outer scroller that becomes the page Content.
		/// </summary>
		private ScrollView m_oScrollView;
		/// <summary>
		/// Row container inside the scroller. Input-view update messages are forwarded to it.
		/// </summary>
		private ExStackLayout m_oScrollViewLayout;

		#endregion

		#region _______________________ Local methods __________________________

		public TrendSettingsPage (TeltaNor.ViewModel.TrendChartVm vm)
			{

			// Only on UWP does the page use a custom title view. The title-view overrides below
			// supply its items.
			if (Device.RuntimePlatform == "UWP")
				UseTitleView = true;

			m_vm = vm;

			// Every binding on this page resolves against this view model, the Title binding from
			// SetPageTitle included.
			BindingContext = m_vm;

			ResetNavigationBarItems();


			m_oScrollView = new ScrollView();
			m_oScrollViewLayout = new ExStackLayout();

			m_oScrollView.IsVisible = true;
			m_oScrollView.BackgroundColor = Color.White;

			m_oScrollView.HorizontalOptions = LayoutOptions.FillAndExpand;
			m_oScrollView.VerticalOptions = LayoutOptions.FillAndExpand;

			m_oScrollView.Orientation = ScrollOrientation.Vertical;                   // vertically scrolling only
			m_oScrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;      // the horizontal scrollbar not visible

			// Zero spacing places the rows directly against each other.
			m_oScrollViewLayout.Spacing = 0;

			m_oScrollView.Content = m_oScrollViewLayout;              // this.Content


			// Rows appear in the order added: axis group, plot group, cursor group, each led by
			// its Section header. vm and m_vm are the same object here.
			m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmAxis));
			m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (vm._vmYAxisScale));

			m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmPlot));
			m_oScrollViewLayout.Children.Add (ViewNew.PickerClr (vm._vmLineColor));
			m_oScrollViewLayout.Children.Add (ViewNew.PickerGuid (vm._vmLineWidth));

			m_oScrollViewLayout.Children.Add (ViewNew.Section (m_vm._vmCursors)); 
			m_oScrollViewLayout.Children.Add (ViewNew.PickerClr (vm._vmCursorColor));

			// The page shows the scroller rather than the layout, so rows taller than the screen
			// can scroll.
			Content = m_oScrollView;
			}		// constructor



		protected override void OnAppearing ()
			{

			// The base call first registers the color-picker subscription from SettingsPage. Then
			// this page adds its own, which OnDisappearing removes, so the handler only runs while
			// the page is shown.
			base.OnAppearing();

			// Subscribe
			MessagingCenter.Subscribe <MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate> (
				this,
				MCNotifierInfoInputViewUpdate.NotifierID.ToString(),
				OnMessagingCenterInputViewUpdate);
			}		// OnAppearing()



		protected override void OnDisappearing ()
			{
			// The base call removes the color-picker subscription. The key string must match the
			// one used in Subscribe for the removal to find it.
			base.OnDisappearing();

			// Unsubscribe
			MessagingCenter.Unsubscribe <MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate> (
				this,
				MCNotifierInfoInputViewUpdate.NotifierID.ToString());
			}



		private void OnMessagingCenterInputViewUpdate (object oSender, MCNotifierInfoInputViewUpdate oInfo)
			{
			// With no source filter on the subscription, a message from any
			// MCNotifierInputViewUpdate sender ends up here.
			m_oScrollViewLayout.UpdateInputViews (oInfo.InputView);
			}		// OnMessagingCenterInputViewUpdate()



		protected override void ResetToDefaults()
			{
			m_vm.ResetToDefaults();
			}		// ResetToDefaults()



		protected override void PopulateTitleViewItems_Default (Grid oGrid)
			{
			// The column returned by SetTitleViewGoBackCmd is handed to SetTitleViewPageTitle,
			// which places the title in row 0.
			int iColumn = 0;

			iColumn = SetTitleViewGoBackCmd (oGrid);

			iColumn = SetTitleViewPageTitle (oGrid, 0, iColumn, nameof (TeltaNor.ViewModel.TrendChartVm.SettingsPageTitle));

			// A trailing star-width column takes up whatever width the back button and title
			// leave.
			oGrid.ColumnDefinitions.Add (new ColumnDefinition () { Width = GridLength.Star });
			iColumn++;
			}		// PopulateTitleViewItems_Default()



		protected override void RegisterTitleviewCmd (int iPriority, Button oButton)
			{
			// Only the go-back priority is acted on; a button with any other priority is ignored.
			if (iPriority == TitleViewUtility.CmdGoBackPriority)
				RegisterTitleviewCmdGoBack (oButton);
			}		// RegisterTitleviewCmd()



		protected override void UnregisterTitleviewCmd (int iPriority, Button oButton)
			{
			// Mirrors RegisterTitleviewCmd, so only the go-back button is unregistered.
			if (iPriority == TitleViewUtility.CmdGoBackPriority)
				UnregisterTitleviewCmdGoBack (oButton);
			}		// UnregisterTitleviewCmd()



		protected override void SetPageTitle()
			{
			// nameof ties the binding path to the SettingsPageTitle property, so renaming that
			// property changes the path with it.
			SetBinding (TitleProperty, new Binding (nameof (TeltaNor.ViewModel.TrendChartVm.SettingsPageTitle)));
			}		// SetPageTitle()

		#endregion

		}		// class TrendSettingsPage
	}		// namespace TeltaNor
