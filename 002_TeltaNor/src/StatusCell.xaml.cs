using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class StatusCell : ViewCell
  {
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(StatusCell), null, BindingMode.OneWay, null, null, null, null);
    public string Label
    {
      set { SetValue(LabelProperty, value); }
      get { return (string)GetValue(LabelProperty); }
    }

    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(StatusCell), null, BindingMode.OneWay, null, null, null, null);
    public string Text
    {
      set { SetValue(TextProperty, value); }
      get { return (string)GetValue(TextProperty); }
    }

		public static readonly BindableProperty IsCellEnabledProperty = BindableProperty.Create(nameof(IsCellEnabled), typeof(bool), typeof(StatusCell), false, BindingMode.OneWay, null, null, null, null);
		public bool IsCellEnabled {
			get { return (bool)GetValue(IsCellEnabledProperty); }
			set {
				// Opacity is computed from each label's current TextColor, so recolouring a label
				// later leaves the old opacity in place until this setter runs again.
				xLabel.Opacity = ViewUtil.LabelOpacity(xLabel.TextColor, value);
				xText.Opacity = ViewUtil.LabelOpacity(xText.TextColor, value);
				// Only assignment through this property dims the labels. A binding calls SetValue
				// directly, and the default of false leaves the labels undimmed.
				SetValue(IsCellEnabledProperty, value);
			}
		}

    public StatusCell()
    {
      InitializeComponent();
    }
  }
}
