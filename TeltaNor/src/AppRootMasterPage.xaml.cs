/*
 * Builds the navigation menu page by binding it to a menu view model, exposing its list to outside
 * code, and painting each item's icon from an embedded SVG resource onto a Skia canvas. When a
 * cell gets a new binding context, its canvas is invalidated so the paint handler redraws it with
 * that item's image.
 */
using TeltaNor.ViewModel;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppRootMasterPage : ContentPage
    {
        private AppRootMasterPageViewModel m_oViewModel = new AppRootMasterPageViewModel();
        
        public ListView ListView;
        
        public AppRootMasterPage()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == "iOS")
            {
                this.IconImageSource = "ic_menu_black.png";
            }

            this.BindingContext = this.m_oViewModel;

            // Runs after InitializeComponent, which assigns the XAML-named list this field
            // aliases.
            this.ListView = this.ListMenuItem;
        }

        void OnDrawMenuItemView(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;
            
            // Clearing first keeps a reused canvas from showing the previous item's icon.
            canvas.Clear();

            AppRootMenuItemViewModel m_Model = (sender as SKCanvasView).BindingContext as AppRootMenuItemViewModel;

            if (m_Model != null)
            {
                // ImageSource is a manifest resource name in this assembly; if no resource
                // matches, the stream is null and the canvas stays blank.
                using (Stream stream = this.GetType().Assembly.GetManifestResourceStream(m_Model.ImageSource))
                {
                    if (stream != null)
                    {
                        UtilitySkia.DrawPictureSvg(info, canvas, stream);
                    }
                }
            }
        }

        private void OnListMenuItemCellBindingContextChanged(object sender, EventArgs e)
        {

            ViewCell viewCell = sender as ViewCell;

            SKCanvasView canvasView = viewCell.FindByName<SKCanvasView>("MenuItemView");
            // Requests a repaint, which calls OnDrawMenuItemView with the cell's new item.
            canvasView.InvalidateSurface();
        }
    }
}
