/*
 * Wraps a date picker in a content view whose date, range, format, label and enabled flag are
 * bindable. A date chosen in the picker is written to Date, and the Date change callback then
 * raises OnDateSelected with the old and new dates, so handlers see changes made from the picker
 * or from code alike. Taps focus the picker directly, except on UWP, where an enabled, unfocused
 * view instead reports itself through the app's messaging notification. Through IInputView, the
 * picker's tab stop, tab index and focus are switched on or off, but only while IsDateEnabled is
 * true.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    /// <summary>
    /// DateTimePicker PageView
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExDateTimeView : ContentView, IInputView
    {
        /// <summary>
        /// Label DBP
        /// </summary>
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create("Label", typeof(string), typeof(ExDateTimeView), null, BindingMode.OneWay);
       /// <summary>
       /// Date DBP
       /// </summary>
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create("Date", typeof(DateTime), typeof(ExDateTimeView), DateTime.Today, BindingMode.TwoWay, propertyChanged: OnDatePropertyChanged);
       /// <summary>
       /// Min Date DBP
       /// </summary>
        public static readonly BindableProperty MinDateProperty =
            BindableProperty.Create("MinDate", typeof(DateTime), typeof(ExDateTimeView), new DateTime(1900, 1, 1), BindingMode.OneWay);
       /// <summary>
       /// Max Date DBP
       /// </summary>
        public static readonly BindableProperty MaxDateProperty =
            BindableProperty.Create("MaxDate", typeof(DateTime), typeof(ExDateTimeView), new DateTime(2100, 12, 31), BindingMode.OneWay);
       /// <summary>
       /// Date Format DBP
       /// </summary>
        public static readonly BindableProperty DateFormatProperty =
            BindableProperty.Create("DateFormat", typeof(string), typeof(ExDateTimeView), "yyyy-MM-dd", BindingMode.OneWay);
       /// <summary>
       /// Is Date Enbale DBP
       /// </summary>
        public static readonly BindableProperty IsDateEnabledProperty =
            BindableProperty.Create("IsDateEnabled", typeof(bool), typeof(ExDateTimeView), true, BindingMode.OneWay);

        /// <summary>
        /// Label
        /// </summary>
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>
        /// On Date PropertyChange
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="oldValue">old</param>
        /// <param name="newValue">new</param>
        private static void OnDatePropertyChanged(BindableObject sender, object oldValue, object newValue)
        {
            // The callback is static, so the owning view is recovered from sender; a sender of any
            // other type raises nothing.
            var view = sender as ExDateTimeView;
            if (view != null && newValue != oldValue)
            {
                // Handlers receive the view itself as sender, with arguments rebuilt from the
                // unboxed old and new values.
                view.OnDateSelected?.Invoke(sender, new DateChangedEventArgs((DateTime)oldValue, (DateTime)newValue));
            }
        }

        /// <summary>
        /// Date
        /// </summary>
        public DateTime Date
        {
            // Setting Date goes through SetValue, so the change callback runs and a TwoWay binding
            // receives the new value.
            get { return (DateTime)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        /// <summary>
        /// Min Date
        /// </summary>
        public DateTime MinDate
        {
            // MinDate and MaxDate default to 1900-01-01 and 2100-12-31; this class itself never
            // compares them with each other or with Date.
            get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }

       /// <summary>
       /// Max Date
       /// </summary>
        public DateTime MaxDate
        {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }

       /// <summary>
       /// Date Format
       /// </summary>
        public string DateFormat
        {
            get { return (string)GetValue(DateFormatProperty); }
            set { SetValue(DateFormatProperty, value); }
        }

       /// <summary>
       /// Is Date Enable
       /// </summary>
        public bool IsDateEnabled
        {
            get { return (bool)GetValue(IsDateEnabledProperty); }
            set { SetValue(IsDateEnabledProperty, value); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ExDateTimeView()
        {
            InitializeComponent();

            // On UWP the picker starts outside the tab order; only EnableInput puts it back.
            if (Device.RuntimePlatform == Device.UWP)
            {
                DatePickerView.IsTabStop = false;
            }
        }

        /// <summary>
        /// Date Selected Event
        /// </summary>
        public event EventHandler<DateChangedEventArgs> OnDateSelected;

        /// <summary>
        /// On Date Picker View DateSelected
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DateChangedEventArgs</param>
        private void OnDatePickerViewDateSelected(object sender, DateChangedEventArgs e)
        {
            // Selections that keep the same date are ignored, so Date is written only when the
            // picked day actually differs.
            if (sender is DatePicker && e.OldDate != e.NewDate)
            {
                Date = e.NewDate;
            }
        }

        /// <summary>
        /// OnTapped
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OnTapped(object sender, EventArgs e)
        {
            // On UWP a tap does not focus the picker; the view reports itself to the app instead,
            // and only while the picker lacks focus.
            if (Device.RuntimePlatform == Device.UWP)
            {
                if (IsDateEnabled && DatePickerView.IsFocused == false)
                {
                    UpdateParentInputViews();
                }
            }
            else
            {
                // On other platforms a tap opens input by focusing the picker, unless the date is
                // disabled.
                if (IsDateEnabled)
                {
                    DatePickerView.Focus();
                }
            }
        }

        /// <summary>
        /// Update Parent Input Views
        /// </summary>
        private void UpdateParentInputViews()
        {
            (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(this));
        }

        /// <summary>
        /// Enable Input
        /// </summary>
        void IInputView.EnableInput()
        {
            // A disabled view keeps its current tab settings and is never focused here.
            if (IsDateEnabled)
            {
                DatePickerView.IsTabStop = true;
                // TabIndex is 1 while input is enabled and 0 after DisableInput; these are the
                // only two values this view assigns.
                DatePickerView.TabIndex = 1;
                DatePickerView.Focus();
            }
        }

        /// <summary>
        /// Reverses the tab settings of EnableInput without moving focus, and likewise does nothing
        /// while IsDateEnabled is false.
        /// </summary>
        void IInputView.DisableInput()
        {
            if (IsDateEnabled)
            {
                DatePickerView.TabIndex = 0;
                DatePickerView.IsTabStop = false;
            }
        }
    }
}
