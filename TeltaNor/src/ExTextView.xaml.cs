/*
 * Defines a XAML-backed view pairing a label with a text value, exposing bindable Label, Text,
 * horizontal alignment and enabled state, all two-way by default. Changing the enabled state
 * resets the opacity of both inner labels through ViewUtil.LabelOpacity, based on each label's
 * text color. Taps are re-raised through the Tapped event. On UWP, a redraw notification is sent
 * first. A numeric subclass changes only the default alignment, to End.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ExTextView : ContentView
	{
		public static readonly BindableProperty LabelProperty = BindableProperty.Create(
			nameof(Label),
			typeof(string),
			typeof(ExTextView),
			defaultValue: default(string),
			defaultBindingMode: BindingMode.TwoWay
		);
		public string Label
		{
			get => (string)GetValue(LabelProperty);
			set => SetValue(LabelProperty, value);
		}
		public static readonly BindableProperty TextProperty = BindableProperty.Create(
			nameof(Text),
			typeof(string),
			typeof(ExTextView),
			defaultValue: default(string),
			defaultBindingMode: BindingMode.TwoWay
		);
		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		/// <summary>
		/// Start is the default. ExTextNumericView switches it to End in its constructor.
		/// </summary>
		public static readonly BindableProperty HrzTextAlignmentProperty = BindableProperty.Create(
			nameof(HrzTextAlignment),
			typeof(TextAlignment),
			typeof(ExTextView),
			defaultValue: TextAlignment.Start,
			defaultBindingMode: BindingMode.TwoWay
		);
		public TextAlignment HrzTextAlignment
		{
			get => (TextAlignment)GetValue(HrzTextAlignmentProperty);
			set => SetValue(HrzTextAlignmentProperty, value);
		}

		//セルのインタラクティブ状態属性
		public static readonly BindableProperty IsCellEnabledProperty = BindableProperty.Create(
			nameof(IsCellEnabled),
			typeof(bool),
			typeof(ExTextView),
			defaultValue: false,
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: (bindable, oldValue, newValue) =>
			{
				// The bindable-property callback runs only when the stored value actually changes.
				// Setting the same value again does not reach this code.
				var view = (ExTextView)bindable;
				view.LabelView.Opacity = ViewUtil.LabelOpacity(view.LabelView.TextColor, (bool)newValue);
				view.TextView.Opacity = ViewUtil.LabelOpacity(view.TextView.TextColor, (bool)newValue);
			});
		public bool IsCellEnabled
		{
			get => (bool)GetValue(IsCellEnabledProperty);
			// Opacity is also applied by the property-changed callback, so a binding or XAML
			// value that goes through SetValue updates the dimmed look as well.
			set
			{
				// Opacity is applied here as well because the callback is skipped when the value
				// does not change. For example, setting false on a fresh view (already false)
				// still dims the labels through this path.
				this.LabelView.Opacity = ViewUtil.LabelOpacity(this.LabelView.TextColor, value);
				this.TextView.Opacity = ViewUtil.LabelOpacity(this.TextView.TextColor, value);
				SetValue(IsCellEnabledProperty, value);
			}
		}

		public event EventHandler<EventArgs> Tapped;

		public ExTextView()
		{
			this.InitializeComponent();
		}

		void OnTapped(object sender, EventArgs e)
		{
			if (Device.RuntimePlatform == Device.UWP)
			{
				UpdateParentInputViews();
			}

			// Passes on the original sender but always with a new EventArgs. Nothing is raised
			// when no handler is attached.
			this.Tapped?.Invoke(sender, new EventArgs());
		}

		void UpdateParentInputViews()
		{
			// UWPにて、タップ光彩エフェクトの上にExTextViewの背景が表示されてしまうため、
			// タップした直後に親ウィンドウのExTextViewの描画を再更新する
			((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
		}
	}

	public class ExTextNumericView : ExTextView
    {
		public ExTextNumericView() : base()
        {
			// This is set in the constructor as a local value, so XAML attributes or bindings
			// applied afterwards still override it.
			this.HrzTextAlignment = TextAlignment.End;
		}
	}
}
