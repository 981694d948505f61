using System.IO;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ExTextCell : ViewCell
	{
		public static readonly BindableProperty LabelProperty =
	    BindableProperty.Create("Label", typeof(string), typeof(ExTextCell));
		public string Label
		{
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}

		public static readonly BindableProperty TextProperty =
	    BindableProperty.Create("Text", typeof(string), typeof(ExTextCell));

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Bound by the value label in XAML; Start by default, so plain cells align left.
		/// </summary>
		public static readonly BindableProperty HrzTextAlignmentProperty =
			BindableProperty.Create("HrzTextAlignment", typeof(TextAlignment), typeof(ExTextCell), TextAlignment.Start);

		public TextAlignment HrzTextAlignment
		{
			get { return (TextAlignment)GetValue(HrzTextAlignmentProperty); }
			set { SetValue(HrzTextAlignmentProperty, value); }
		}


		/// <summary>
		/// Defaults to false, but opacity is applied only when the value changes, so a new cell keeps full
		/// opacity until IsCellEnabled is assigned.
		/// </summary>
		public static readonly BindableProperty IsCellEnabledProperty =
	    BindableProperty.Create("IsCellEnabled", typeof(bool), typeof(ExTextCell), defaultValue: false,
			propertyChanged: (bindable, oldValue, newValue) => {
				var cell = (ExTextCell)bindable;
				cell.LabelView.Opacity = ViewUtil.LabelOpacity(cell.LabelView.TextColor, (bool)newValue);
				cell.TextView.Opacity = ViewUtil.LabelOpacity(cell.TextView.TextColor, (bool)newValue);
			});

		public bool IsCellEnabled
		{
			get { return (bool)GetValue(IsCellEnabledProperty); }
			set {
				// The setter runs only when the property is assigned in code; a value set by
				// binding or SetValue skips it, and the property's change callback applies opacity then.
				this.LabelView.Opacity = ViewUtil.LabelOpacity(this.LabelView.TextColor, value);
				this.TextView.Opacity = ViewUtil.LabelOpacity(this.TextView.TextColor, value);
				SetValue(IsCellEnabledProperty, value); }
		}

		public ExTextCell()
		{
			InitializeComponent();
		}
	}
}
