/*
 * Binds a header view model and passes the paint events of three SkiaSharp canvases to the shared
 * drawing routines in PointDataBaseCellImpl.
 */
using TeltaNor.ViewModel;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataHeaderCell : ViewCell, IPointDataBaseCell
    {
        public PointDataHeaderCell(PointDataHeaderViewModel oViewNodel)
        {
            InitializeComponent();

            BindingContext = oViewNodel;
        }

        private void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawAlarmStatusView(sender, args);
        }

        private void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawHistoryView(sender, args);
        }

        private void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseCellImpl.DrawGraphView(sender, args);
        }

        void IPointDataBaseCell.UpdateView()
        {
            // Invalidating raises PaintSurface again, which reruns OnDrawAlarmStatusView. The
            // history and graph canvases are not redrawn here.
            this.AlarmStatusView.InvalidateSurface();
        }
    }
}
