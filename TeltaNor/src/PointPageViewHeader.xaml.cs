/*
 * Draws the point page header's status indicators on SkiaSharp canvas views and toggles the
 * header's expanded flag on tap. Each paint handler reads the PointPageViewModel from the sending
 * view's BindingContext and passes one PageHeader value to a UtilitySkia drawing helper. If there
 * is no view model, nothing is drawn. The header state lives in model.PageHeader, so a change only
 * appears after the matching view's surface is invalidated, which the tap handler and UpdateView
 * do.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.ViewModel;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointPageViewHeader : ContentView
    {
        #region "View"

        public PointPageViewHeader()
        {
            InitializeComponent();
        }

        void OnDrawAlarmStatusView(Object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;
            // Clearing before the model check leaves a blank canvas, not the previous frame, when
            // the handler returns early.
            canvas.Clear();

            PointPageViewModel model = (sender as SKCanvasView).BindingContext as PointPageViewModel;
            if (model == null) return;

            // Draw Status
            UtilitySkia.DrawAlarmStatus(info, canvas, model.PageHeader.AlarmStatus);

            return;
        }

        void OnDrawCollectionStateView(Object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;
            canvas.Clear();

            PointPageViewModel model = (sender as SKCanvasView).BindingContext as PointPageViewModel;
            if (model == null) return;

            // Draw Status
            UtilitySkia.DrawCollectionState(info, canvas, model.PageHeader.CollectionState);

            return;
        }

        void OnDrawIsExpendedView(Object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKCanvas canvas = args.Surface.Canvas;
            canvas.Clear();

            PointPageViewModel model = (sender as SKCanvasView).BindingContext as PointPageViewModel;
            if (model == null) return;

            // Draw Status
            UtilitySkia.DrawExpendedView(info, canvas, model.PageHeader.IsExpanded);

            return;
        }

        void OnIsExpendedViewTapped(Object sender, EventArgs args)
        {
            PointPageViewModel model = (sender as SKCanvasView).BindingContext as PointPageViewModel;
            if (model == null) return;

            // The flag is flipped before the invalidate, so the repaint in OnDrawIsExpendedView
            // reads the new value.
            model.PageHeader.IsExpanded = !model.PageHeader.IsExpanded;

            IsExpendedView.InvalidateSurface();
        }

        void OnDrawIsEditModeView(Object sender, SKPaintSurfaceEventArgs args)
        {
            // Unlike the other paint handlers, this one does not clear the canvas itself; it
            // passes the whole args to DrawEditMode, with black as the colour.
            PointPageViewModel model = (sender as SKCanvasView).BindingContext as PointPageViewModel;
            if (model == null) return;

            // Draw Status
            UtilitySkia.DrawEditMode(args, Color.Black, model.PageHeader.IsEditMode);
        }

        /// <summary>
        /// Repaints the alarm, collection and edit-mode indicators after header values change. The
        /// expand indicator is not included here; only its tap handler repaints it.
        /// </summary>
        public void UpdateView()
        {
            AlarmStatusView.InvalidateSurface();
            CollectionStateView.InvalidateSurface();
            IsEditModeView.InvalidateSurface();
        }

        #endregion
    }
}
