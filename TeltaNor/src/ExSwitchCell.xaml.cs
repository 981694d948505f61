/*
 * Shows a label beside a switch in a table cell, exposing bindable Label, On and IsSwitchEnabled
 * properties. On binds two-way by default, so a switch toggle or a tap on the cell writes the new
 * state back to the bound source. A tap flips On only while IsSwitchEnabled is true.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExSwitchCell : ViewCell
    {
        public ExSwitchCell()
        {
            InitializeComponent();
        }

        public static readonly BindableProperty LabelProperty
            = BindableProperty.Create("Label", typeof(string), typeof(ExSwitchCell), null, BindingMode.OneWay);

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>
        /// Two-way by default, so changes made inside the cell reach the bound source.
        /// </summary>
        public static readonly BindableProperty OnProperty =
            BindableProperty.Create("On", typeof(bool), typeof(ExSwitchCell), default(bool), BindingMode.TwoWay);

        public bool On
        {
            get { return (bool)GetValue(OnProperty); }
            set { SetValue(OnProperty, value); }
        }

        public static readonly BindableProperty IsSwitchEnabledProperty =
            BindableProperty.Create("IsSwitchEnabled", typeof(bool), typeof(ExSwitchCell), true);

        public bool IsSwitchEnabled
        {
            get { return (bool)GetValue(IsSwitchEnabledProperty); }
            set { 
                // Opacity is set only through this setter, so a value applied by a binding, which
                // calls SetValue directly, leaves the label's opacity unchanged.
                xLabel.Opacity = ViewUtil.LabelOpacity(xLabel.TextColor ,value);
                SetValue(IsSwitchEnabledProperty, value);
            }
        }

        void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            // Copies the switch's new state into On, which then pushes it to the bound source.
            On = e.Value;
        }

        private void OnTapped(object sender, EventArgs e)
        {
            if(IsSwitchEnabled)
            {
                On = !On;
            }
        }
    }
}
