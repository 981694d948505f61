/*
 * A date-picker input cell for point data. The constructor binds the view model and applies its
 * enabled state. The SkiaSharp paint handlers pass drawing to PointDataBaseViewImpl. A picked date
 * is written back to the view model, and the alarm status is then repainted. A tap either focuses
 * the picker or, on UWP, sends an input-view update through the app's messaging center, while
 * EnableInput and DisableInput move the picker into or out of the tab order.
 */
using System;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using SkiaSharp;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    /** 포인트DATA입력뷰 -> 날짜선택 */
    public partial class PointDataViewParamDateTime : ContentView, IPointDataBaseView, IInputView
    {
        /** 생성자 (ViewModel바인딩) */
        public PointDataViewParamDateTime(ViewModel.PointDataParamDateTimeViewModel oViewModel)
        {
            InitializeComponent();
            this.BindingContext = oViewModel;
            ResetView(oViewModel);
        }
        void ResetView(ViewModel.PointDataParamDateTimeViewModel oViewModel)
        {
            DatePickerValue.IsEnabled = oViewModel.IsEnabled;
            // On UWP the picker starts outside the tab order, and only EnableInput sets IsTabStop
            // back to true.
            if(Device.RuntimePlatform == Device.UWP)
                DatePickerValue.IsTabStop = false;
        }
        /** 알람상태 뷰 그리기 */
        void OnDrawAlarmStatusView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawAlarmStatusView(sender, args);
        }
        /** 이력 뷰 그리기 */
        void OnDrawHistoryView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawHistoryView(sender, args);
        }
        /** 그래프 뷰 그리기 */
        void OnDrawGraphView(object sender, SKPaintSurfaceEventArgs args)
        {
            PointDataBaseViewImpl.DrawGraphView(sender, args);
        }
        /** 값 뷰 그리기 */
        void OnDrawValueView(object sender, SKPaintSurfaceEventArgs args)
        {
            // Nothing is drawn unless the canvas is bound to a bool parameter view model, whose
            // Value is drawn as a check box.
            if(!((sender as SKCanvasView).BindingContext is ViewModel.PointDataParamBoolViewModel oViewModel))
                return;
            PointDataBaseViewImpl.DrawCheckBoxView(args, oViewModel.Value);
        }
        /** 날짜타입 -> 이벤트: 날짜선택 */
        void OnDatePickerValueDateSelected(object sender, DateChangedEventArgs e)
        {
            var oView = sender as DatePicker;
            if(!(oView?.BindingContext is ViewModel.PointDataParamDateTimeViewModel oViewModel))
                return;
            //이전값과 현재값이 다른경우에만
            if(e.OldDate == e.NewDate)
                return;
            oViewModel.Value = e.NewDate;
            ((IPointDataBaseView)this).UpdateView(false);
        }
        /** 이력 뷰 터치 */
        void OnHistoryViewTapped(object sender, EventArgs args)
        {
            if(!((sender as SKCanvasView).BindingContext is ViewModel.PointDataParamDateTimeViewModel oViewModel))
                return;
            ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPointDataShowHistory(oViewModel));
        }
        /** 뷰 갱신 */
        void IPointDataBaseView.UpdateView(bool bReset)
        {
            AlarmStatusView.InvalidateSurface();
            // With false, only the alarm status is repainted. With true, the enabled state is also
            // re-applied and the view model's date is copied into the picker.
            if(!bReset)
                return;
            if(!(BindingContext is ViewModel.PointDataParamDateTimeViewModel oViewModel))
                return;
            ResetView(oViewModel);
            DatePickerValue.Date = oViewModel.Value;
        }
        /** 터치했다 */
        void OnTapped(object sender, EventArgs e)
        {
            //UWP인 경우
            if(Device.RuntimePlatform == Device.UWP)
            {
                // On UWP a tap does not focus the picker directly. When it is enabled and not yet
                // focused, the parent input views are notified instead.
                if(DatePickerValue.IsEnabled && !DatePickerValue.IsFocused)
                {
                    UpdateParentInputViews();
                }
            }
            else
            {
                if(DatePickerValue.IsEnabled)
                    DatePickerValue.Focus();
            }
        }
        /** 부모 입력뷰들 갱신하기 */
        void UpdateParentInputViews()
        {
            //입력뷰를 갱신하다
            ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(this));
        }
        /** 입력가능 상태로 전환하다 */
        void IInputView.EnableInput()
        {
            // A disabled picker keeps its tab settings and is not focused.
            if(!DatePickerValue.IsEnabled)
                return;
            DatePickerValue.IsTabStop = true;
            DatePickerValue.TabIndex = 1;
            DatePickerValue.Focus();
        }
        /** 입력불가능 상태로 전환하다 */
        void IInputView.DisableInput()
        {
            if(!DatePickerValue.IsEnabled)
                return;
            // Tab index 0 here and 1 in EnableInput mark which of the two states the picker is in.
            DatePickerValue.TabIndex = 0;
            DatePickerValue.IsTabStop = false;
        }
    }
}
