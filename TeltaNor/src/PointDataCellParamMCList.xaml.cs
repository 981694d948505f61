/*
 * Displays a parameter list point as a list cell. It binds to its view model and adds one grid row
 * for each boolean value. SkiaSharp paint events are passed to shared drawing helpers in
 * PointDataBaseCellImpl. Tapping the history canvas sends a show-history notice through the app's
 * messaging center.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataCellParamMCList : ViewCell, IPointDataBaseCell
    {
        public PointDataCellParamMCList(ViewModel.PointDataParamMCListViewModel oViewModel)
        {
            InitializeComponent();

            BindingContext = oViewModel;

            // Counting starts at 1, so the added cells sit below row 0; three boolean values land
            // in rows 1, 2 and 3.
            int iRow = 1;

            foreach (ViewModel.PointDataValueViewModel oValue in oViewModel.Values)
            {
                // Values of any other type are skipped and get no row.
                var oValueBool = oValue as ViewModel.PointDataValueBoolViewModel;

                if (oValueBool != null)
                {
                    ParamGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });

                    var oCell = new PointDataViewValueBool(oValueBool);

                    Grid.SetRow(oCell, iRow);
                    // The cell spans columns 1 and 2.
                    Grid.SetColumn(oCell, 1); Grid.SetColumnSpan(oCell, 2);

                    ParamGrid.Children.Add(oCell);

                    iRow++;
                }
            }
        }

        void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawAlarmStatusView(sender, args);
        }

        void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawHistoryView(sender, args);
        }

        void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawGraphView(sender, args);
        }

        void OnHistoryViewTapped(object sender, EventArgs args)
        {
            var oViewModel = (sender as SKCanvasView).BindingContext as ViewModel.PointDataParamMCListViewModel;

            // If the canvas's binding context is not this view model type, the tap does nothing.
            if (oViewModel != null)
            {
                (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }

        void IPointDataBaseCell.UpdateView()
        {
            // Only the alarm status canvas is redrawn here.
            AlarmStatusView.InvalidateSurface();
        }
    }
}
