/*
 * Combines a label with a switch and exposes the switch state as the two-way bindable On, which is
 * updated from the switch's Toggled event and from taps. IsSwitchEnabled both gates tap toggling
 * and dims the label through ViewUtil.LabelOpacity, from the setter and again from the property's
 * change callback. On UWP the switch is kept out of the tab order until IInputView.EnableInput
 * runs, and each tap notifies the App so parent input views can update.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExSwitchView : ContentView, IInputView
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(ExSwitchView), null, BindingMode.OneWay);
        /// <summary>
        /// TwoWay lets toggles written by Switch_Toggled or OnTapped flow back to a bound source.
        /// </summary>
        public static readonly BindableProperty OnProperty = BindableProperty.Create(nameof(On), typeof(bool), typeof(ExSwitchView), false, BindingMode.TwoWay);
        /// <summary>
        /// The callback runs only on a real change, so with the default of true the label keeps its
        /// XAML opacity until the value first becomes false.
        /// </summary>
        public static readonly BindableProperty IsSwitchEnabledProperty = BindableProperty.Create(nameof(IsSwitchEnabled), typeof(bool), typeof(ExSwitchView), true, BindingMode.OneWay,
            propertyChanged: (sender, oldValue, newValue) =>
            {
                var view = (ExSwitchView)sender;
                view.xLabel.Opacity = ViewUtil.LabelOpacity(view.xLabel.TextColor, (bool)newValue);
            });

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public bool On
        {
            get { return (bool)GetValue(OnProperty); }
            set { SetValue(OnProperty, value); }
        }

        public bool IsSwitchEnabled
        {
            get { return (bool)GetValue(IsSwitchEnabledProperty); }
            set
            {
                // Opacity is set from the incoming value before the property changes; a binding
                // or SetValue elsewhere skips this setter and reaches the label through the
                // property's change callback.
                xLabel.Opacity = ViewUtil.LabelOpacity(xLabel.TextColor, value);
                SetValue(IsSwitchEnabledProperty, value);
            }
        }

        public ExSwitchView()
        {
            InitializeComponent();
            // On UWP the switch starts outside the tab order; EnableInput later adds it and
            // focuses it.
            if (Device.RuntimePlatform == "UWP")
            {
                this.SwitchView.IsTabStop = false;
            }
        }

        void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            this.On = e.Value;
        }

        /// <summary>
        /// The toggle is skipped when disabled, but the UWP notification is still sent.
        /// </summary>
        void OnTapped(object sender, EventArgs e)
        {
            if (this.IsSwitchEnabled)
            {
                this.On = !this.On;
            }

            if (Device.RuntimePlatform == "UWP")
            {
                UpdateParentInputViews();
            }
        }

        void UpdateParentInputViews()
        {
            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(this));
        }

        /// <summary>
        /// Both input methods do nothing while the switch is disabled, so the tab settings stay as
        /// they were.
        /// </summary>
        void IInputView.EnableInput()
        {
            if (this.IsSwitchEnabled)
            {
                this.SwitchView.IsTabStop = true;
                this.SwitchView.TabIndex = 1;
                this.SwitchView.Focus();
            }
        }

        void IInputView.DisableInput()
        {
            if (this.IsSwitchEnabled)
            {
                this.SwitchView.TabIndex = 0;
                this.SwitchView.IsTabStop = false;
            }
        }
    }
}
