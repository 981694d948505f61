/*
 * A Xamarin.Forms content view that exposes a bindable Label string. On UWP, a tap makes the App
 * pass a new MCNotifierInfoInputViewUpdate, built with null, to OnMessagingCenterNotify.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExSectionView : ContentView
    {
        /// <summary>
        /// A bindable string with a null default, so XAML bindings and styles can set Label.
        /// </summary>
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(ExSectionView), null);
        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public ExSectionView()
        {
            InitializeComponent();
        }

        private void OnTapped(object sender, System.EventArgs e)
        {
            // Only UWP sends the notification; on other platforms the tap has no effect.
            if (Device.RuntimePlatform == Device.UWP)
            {
                UpdateParentInputViews();
            }
        }

        private void UpdateParentInputViews()
        {
            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }
    }
}
