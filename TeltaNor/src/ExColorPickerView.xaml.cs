/*
 * A labelled colour field that draws the current colour as a Skia swatch beside its name. Setting
 * Color, whether by binding or from a picker reply, updates Text with the app's colour name (or
 * empty for null) and asks the canvas to redraw. When picking is enabled, a tap subscribes to
 * picker-page update messages and then broadcasts a launch request carrying a view model built
 * from the current colour and this view's Id. A reply is taken only if its caller Id matches this
 * view; it then unsubscribes and applies the chosen colour.
 */
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExColorPickerView : ContentView
    {
        // 바인딩가능한 속성
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color?), typeof(ExColorPickerView), default(Color), BindingMode.TwoWay, null,
            (sender, oldValue, newValue) =>
            {
                // The changed-callback is static, so the sender is cast back to reach this
                // instance's Text and canvas.
                ExColorPickerView colorView = (ExColorPickerView)sender;

                // Color is nullable here, so a cleared colour blanks the name instead of looking
                // one up.
                if (null == newValue)
                {
                    colorView.Text = string.Empty;
                }
                else if (newValue is Color value)
                {
                    colorView.Text = AppReg.GetAppColorName(value);
                }

                // Redraws in both branches so the swatch always follows the new value.
                colorView.UpdateView();
            });

        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(ExColorPickerView), null, BindingMode.OneWay);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ExColorPickerView), null, BindingMode.OneWay);
        public static readonly BindableProperty HrzTextAlignmentProperty = BindableProperty.Create(nameof(HrzTextAlignment), typeof(TextAlignment), typeof(ExColorPickerView), default(TextAlignment), BindingMode.OneWay);
        public static readonly BindableProperty SkiaImageSizeProperty = BindableProperty.Create(nameof(SkiaImageSize), typeof(double), typeof(ExColorPickerView), default(double), BindingMode.OneWay);

        /// <summary>
        /// Defaults to false, so taps open no picker until this is turned on.
        /// </summary>
        public static readonly BindableProperty IsColorPickerEnabledProperty = BindableProperty.Create(nameof(IsColorPickerEnabled), typeof(bool), typeof(ExColorPickerView), false, BindingMode.OneWay);

        // CLR 속성
        public string Label
        {
            set { SetValue(LabelProperty, value); }
            get { return (string)GetValue(LabelProperty); }
        }

        public Color? Color
        {
            set { SetValue(ColorProperty, value); }
            get { return (Color?)GetValue(ColorProperty); }
        }

        public string Text
        {
            set { SetValue(TextProperty, value); }
            get { return (string)GetValue(TextProperty); }
        }

        public TextAlignment HrzTextAlignment
        {
            set { SetValue(HrzTextAlignmentProperty, value); }
            get { return (TextAlignment)GetValue(HrzTextAlignmentProperty); }
        }

        public double SkiaImageSize
        {
            set { SetValue(SkiaImageSizeProperty, value); }
            get { return (double)GetValue(SkiaImageSizeProperty); }
        }

        public bool IsColorPickerEnabled
        {
            set
            {
                // The label's opacity comes from its text colour and the enabled flag, and is set
                // only in this CLR setter; a binding writes through SetValue and would not run
                // this line.
                LabelView.Opacity = ViewUtil.LabelOpacity(LabelView.TextColor, value);

                SetValue(IsColorPickerEnabledProperty, value);
            }
            get { return (bool)GetValue(IsColorPickerEnabledProperty); }
        }

        public ExColorPickerView()
        {
            InitializeComponent();
        }

        void OnDrawColorView(object sender, SKPaintSurfaceEventArgs args)
        {
            // A null colour is drawn as Color.Default.
            UtilitySkia.DrawColorRadio(args, Color ?? Xamarin.Forms.Color.Default, true);
        }

        void OnViewTapped(object sender, EventArgs args)
        {
            if (IsColorPickerEnabled)
            {
                // Subscribing before the launch notice is sent means a reply cannot arrive before
                // this view is listening.
                MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);

                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoColorPickerPageLaunch(ViewModel.ColorPickerViewModel.GetColorPickerPageViewModel(Color, this.Id)));
            }
        }

        void OnTapped(object sender, EventArgs e)
        {
            // This extra input-view notice is sent only on UWP.
            if (Device.RuntimePlatform == Device.UWP)
            {
                //UWP version 1.5.3는 커스텀 키보드가 없으며 OS에서 입력중인 InputView를 알리지 않기때문에 이렇게라도 해줘야한다.
                UpdateParentInputViews();
            }

            if (IsColorPickerEnabled)
            {
                MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);

                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoColorPickerPageLaunch(ViewModel.ColorPickerViewModel.GetColorPickerPageViewModel(Color, this.Id)));
            }
        }

        void OnMessagingCenterPickerPageUpdate(object oSender, MCNotifierInfoPickerPageUpdate oInfo)
        {
            // A reply is used only if it reports OK, carries a Guid caller Id equal to this view's
            // Id, and holds a Color. Anything else is ignored and the subscription stays. For
            // example, with two pickers on one page, only the one whose Id launched the picker
            // takes the colour.
            if (MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                if (oInfo.CallerID is Guid)
                {
                    Guid guid = (Guid)oInfo.CallerID;

                    if (this.Id == guid)
                    {
                        if (oInfo.Data is Color)
                        {
                            Color data = (Color)oInfo.Data;
                            // The subscription made on tap is dropped only here, once a matching
                            // colour has arrived.
                            MessagingCenter.Unsubscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString());

                            // The property callback runs only when the value actually changes.
                            // Setting Text and redrawing again below covers the case where the
                            // chosen colour equals the current one.
                            Color = data;
                            Text = AppReg.GetAppColorName(data);

                            UpdateView();
                        }
                    }
                }
            }
        }

        public void UpdateView()
        {
            // Requests a repaint of the Skia canvas.
            ColorView.InvalidateSurface();
        }

        void UpdateParentInputViews()
        {
            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }
    }
}
