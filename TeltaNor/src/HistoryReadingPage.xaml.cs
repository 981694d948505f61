/*
 * Shows a list of history readings for the point described by the passed parameter view model,
 * reloading them each time the page appears. Each list cell holds a Skia canvas that draws its
 * reading's alarm status and is repainted whenever the cell's binding context changes. On UWP the
 * page builds its own title view with a go-back command and a title bound to PageTitle.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HistoryReadingPage : ExPage
	{
		ViewModel.HistoryReadingPageViewModel m_oViewModel;

		public HistoryReadingPage(ViewModel.PointDataParamBaseViewModel oParamViewModel)
		{
			// Set before InitializeComponent so the title view choice applies when the page is
			// built.
			if (Device.RuntimePlatform == Device.UWP)
			{
				UseTitleView = true;
			}

			InitializeComponent();

			m_oViewModel = new ViewModel.HistoryReadingPageViewModel(oParamViewModel);
			BindingContext = m_oViewModel;

			ResetNavigationBarItems();
		}


		protected override async void OnAppearing()
		{
			base.OnAppearing();

			// Runs on every appearance, so returning to this page reloads the readings.
			await m_oViewModel.Load();
		}

		void OnListHistoryReadingItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
		{
			if (oArgs.SelectedItem != null)
			{
				// Clearing the selection keeps rows unhighlighted and lets the same row be tapped
				// again.
				ListHistoryReading.SelectedItem = null;
			}
		}

		void OnDrawStatusView(object sender, SKPaintSurfaceEventArgs args)
		{
			SKImageInfo info = args.Info;
			SKSurface surface = args.Surface;
			SKCanvas canvas = surface.Canvas;

			canvas.Clear();

			ViewModel.HistoryReadingPageViewModel.HistoryReadingViewModel oHisReadingViewModel = ((sender as SKCanvasView).BindingContext as ViewModel.HistoryReadingPageViewModel.HistoryReadingViewModel);
			// A canvas can paint before its cell has an item bound; it then stays blank.
			if (oHisReadingViewModel == null)
			{
				return;
			}

			UtilitySkia.DrawAlarmStatus(info, canvas, (oHisReadingViewModel as ViewModel.HistoryReadingPageViewModel.HistoryReadingViewModel).AlarmStatus);
		}

		/// <summary>
		/// Forces the status canvas to repaint when its cell is bound to another reading.
		/// </summary>
		void OnListHistoryReadingCellBindingContextChanged(object sender, EventArgs e)
		{

			(sender as ViewCell).FindByName<SKCanvasView>("StatusView").InvalidateSurface();

		}


		protected override void PopulateTitleViewItems_Default(Grid oGrid)
		{
			int x = 0;

			// x tracks the next free grid column.
			x = SetTitleViewGoBackCmd(oGrid);


			x = SetTitleViewPageTitle(oGrid, 0, x, "PageTitle");
			oGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
			
			x += 1;
		}

		protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
		{
			// Only priority -1, the go-back button, is handled; other priorities are ignored.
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
			this.SetBinding(TitleProperty, new Binding("PageTitle"));
		}
	}
}
