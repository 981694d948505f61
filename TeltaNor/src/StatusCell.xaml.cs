/*
 * A list cell with two bindable strings, Label and Text, and an IsCellEnabled flag that sets the
 * opacity of the labels xLabel and xText. Changes to the flag, whether from a binding or from the
 * setter, reach UpdateOpacity, which asks ViewUtil for an opacity based on each label's text
 * color.
 */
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

		/// <summary>
		/// The callback runs only when the stored value actually changes.
		/// </summary>
		public static readonly BindableProperty IsCellEnabledProperty = BindableProperty.Create(nameof(IsCellEnabled), typeof(bool), typeof(StatusCell), false, BindingMode.OneWay, null, (b, o, n) => ((StatusCell)b).UpdateOpacity((bool)n), null, null);
		public bool IsCellEnabled {
			get { return (bool)GetValue(IsCellEnabledProperty); }
			set {
				// Calling this before SetValue means assigning an unchanged value still recomputes
				// opacity.
				UpdateOpacity(value);
				// A binding calls SetValue directly and reaches the labels through the
				// property-changed callback; the default of false leaves the labels undimmed.
				SetValue(IsCellEnabledProperty, value);
			}
		}

    public StatusCell()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Reads each label's current TextColor, so a later color change keeps the old opacity until
    /// the flag is set again.
    /// </summary>
    private void UpdateOpacity(bool bEnabled)
    {
      xLabel.Opacity = ViewUtil.LabelOpacity(xLabel.TextColor, bEnabled);
      xText.Opacity = ViewUtil.LabelOpacity(xText.TextColor, bEnabled);
    }
  }
}
