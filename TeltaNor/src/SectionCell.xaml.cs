/*
 * A list cell with one bindable string, Label, that defaults to null and binds one way;
 * InitializeComponent builds its content from the compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class SectionCell : ViewCell
  {

    public SectionCell()
    {
      InitializeComponent();
    }

    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(SectionCell), null, BindingMode.OneWay, null, null, null, null);
    public string Label
    {
      set { SetValue(LabelProperty, value); }
      get { return (string)GetValue(LabelProperty); }
    }
  }
}
