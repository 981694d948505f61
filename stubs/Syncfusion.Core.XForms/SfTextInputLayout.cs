// Plain stand-in for the paid Syncfusion.Core.XForms SfTextInputLayout: a ContentView holding its
// input view and the settings given to it (no hint, counter or password-eye drawing).
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ContainerType { Filled, Outlined, None }

    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : ContentView
    {
        public static readonly BindableProperty EnablePasswordVisibilityToggleProperty =
            BindableProperty.Create(nameof(EnablePasswordVisibilityToggle), typeof(bool), typeof(SfTextInputLayout), false);

        public View InputView
        {
            get => Content;
            set => Content = value;
        }

        public bool EnablePasswordVisibilityToggle
        {
            get => (bool)GetValue(EnablePasswordVisibilityToggleProperty);
            set => SetValue(EnablePasswordVisibilityToggleProperty, value);
        }

        public bool ShowHint { get; set; } = true;
        public bool ShowCharCount { get; set; }
        public bool ShowHelperText { get; set; } = true;
        public ContainerType ContainerType { get; set; }
        public double FocusedStrokeWidth { get; set; } = 2;
        public double UnfocusedStrokeWidth { get; set; } = 1;
    }
}
