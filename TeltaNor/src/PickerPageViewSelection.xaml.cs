/*
 * Shows one picker item: it binds to an item view model, paints the item's selected state on a
 * SkiaSharp canvas, and on tap hands the item to the page view model, then sends a redraw
 * notification through the app. UpdateView forces a repaint.
 */
using System;
using TeltaNor.ViewModel;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickerPageViewSelection : ContentView {

        public PickerPageViewSelection(PickerPageItemViewModel oViewModel, PickerPageViewModel oPageViewModel) {
            InitializeComponent();
            m_oViewModel = oViewModel;
            this.BindingContext = oViewModel;
            m_oPageViewModel = oPageViewModel;
        }


        /// <summary>
        /// The item comes from the canvas's BindingContext, not the stored field. Color data is
        /// drawn as a colored radio, anything else as a checked or unchecked SVG radio.
        /// </summary>
        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs args) {
            PickerPageItemViewModel oViewModel = (sender as SKCanvasView).BindingContext as PickerPageItemViewModel;

            if (oViewModel != null) {
                if (oViewModel.Data is Color) {
                    Color cColor = (Color)oViewModel.Data;
                    UtilitySkia.DrawColorRadio(args, cColor, oViewModel.IsSelected);
                } else {
                    var swCheckUnCheck = oViewModel.IsSelected
                                           ? UtilitySkia.GetRadioCheckedSvg()
                                           : UtilitySkia.GetRadioUncheckedSvg();

                    UtilitySkia.DrawPictureSvg(args, swCheckUnCheck);
                }
            }
        }

        /// <summary>
        /// The page view model is updated before the redraw notification is sent.
        /// </summary>
        private void OnViewTapped(object sender, EventArgs args) {
            m_oPageViewModel.UpdateObjects(m_oViewModel);
            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPickerPageRedraw());
        }

        /// <summary>
        /// This only marks the surface as invalid; OnDrawIsSelectedView does the drawing on the
        /// next paint.
        /// </summary>
        public void UpdateView() {
            IsSelectedView.InvalidateSurface();
        }

        private PickerPageItemViewModel m_oViewModel;
        private PickerPageViewModel     m_oPageViewModel;
    }
}
