/*
 * Shows one date-valued parameter as a list cell. The constructor binds the cell to its view model
 * and shows either the editable date picker or the read-only one, depending on IsEnabled. The
 * canvas paint handlers pass drawing to PointDataBaseCellImpl. Tapping the cell opens the editable
 * picker. A newly picked date is written to the view model, the alarm status view is redrawn and
 * the picker is closed. Tapping the history view sends a show-history notification through the
 * App.
 */
using System;
using TeltaNor.ViewModel;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataCellParamDateTime : ViewCell, IPointDataBaseCell
    {
        void OnTapped(object sender, EventArgs e)
        {
            // Only the editable picker is opened; when the cell is disabled, a tap does nothing.
            if (DatePickerValue_E.IsVisible)
                DatePickerValue_E.Focus();
        }

        public PointDataCellParamDateTime(PointDataParamDateTimeViewModel oViewModel)
        {
            InitializeComponent();

            BindingContext = oViewModel;

            DatePickerValue_E.IsVisible = oViewModel.IsEnabled;
            DatePickerValue_D.IsVisible = !oViewModel.IsEnabled;

            // The picker ignores touches itself, so it opens only when OnTapped calls Focus.
            DatePickerValue_E.InputTransparent = true;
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

        void OnDrawValueView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataParamBoolViewModel oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamBoolViewModel;
            if (oViewModel != null)
            {
                PointDataBaseCellImpl.DrawCheckBoxView(args, oViewModel.Value);
            }
        }

        void OnDatePickerValueDateSelected(object sender, DateChangedEventArgs e)
        {
            if (sender is DatePicker datePicker)
            {
                if (datePicker.BindingContext is PointDataParamDateTimeViewModel oViewModel)
                {
                    // Reselecting the same date leaves the value unchanged and skips the redraw.
                    if (e.OldDate != e.NewDate)
                    {
                        oViewModel.Value = e.NewDate;
                        (this as IPointDataBaseCell).UpdateView();
                        // Closes the picker once a new date is stored.
                        if (DatePickerValue_E.IsVisible)
                        {
                            DatePickerValue_E.Unfocus();
                        }
                    }
                }
            }
        }

        void OnHistoryViewTapped(object sender, EventArgs args)
        {
            PointDataParamDateTimeViewModel? oViewModel = (sender as SKCanvasView).BindingContext as PointDataParamDateTimeViewModel;
            if (oViewModel != null)
            {
                (Xamarin.Forms.Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
            }
        }

        /// <summary>
        /// Only the alarm status surface is invalidated here; the other canvases are not redrawn by
        /// this call.
        /// </summary>
        void IPointDataBaseCell.UpdateView()
        {
            AlarmStatusView.InvalidateSurface();
        }
    }
}
