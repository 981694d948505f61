/*
 * A Xamarin.Forms content view with bindable Label and Text strings and an IsCellEnabled flag that
 * sets the opacity of the xLabel and xText elements. On UWP, a tap sends the same App notification
 * as the section view. On every platform, the tap then raises the public Tapped event.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExStatusView : ContentView
    {
        /// <summary>
        /// Raised after the UWP notification, with the sender that OnTapped received rather than
        /// this view.
        /// </summary>
        public event EventHandler<EventArgs> Tapped;

        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(ExStatusView), null);
        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ExStatusView), null);
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
        public static readonly BindableProperty IsCellEnabledProperty = BindableProperty.Create(nameof(IsCellEnabled), typeof(bool), typeof(ExStatusView), false);
        public bool IsCellEnabled
        {
            get => (bool)GetValue(IsCellEnabledProperty);
            // Opacity only changes when IsCellEnabled is assigned through this CLR setter; a
            // binding or a direct SetValue on IsCellEnabledProperty stores the flag but leaves
            // both opacities as they were.
            set
            {
                // Each opacity comes from ViewUtil.LabelOpacity, using that element's current
                // TextColor and the incoming state, and is set before the flag is stored.
                xLabel.Opacity = ViewUtil.LabelOpacity(xLabel.TextColor, value);
                xText.Opacity = ViewUtil.LabelOpacity(xText.TextColor, value);
                SetValue(IsCellEnabledProperty, value);
            }
        }

        public ExStatusView()
        {
            InitializeComponent();
        }

        private void OnTapped(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                UpdateParentInputViews();
            }
            // This runs on all platforms, after the UWP-only update, and gets a fresh EventArgs
            // each time.
            Tapped?.Invoke(sender, new EventArgs());
        }

        private void UpdateParentInputViews()
        {
            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }
    }
}
