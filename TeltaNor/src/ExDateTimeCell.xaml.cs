/*
 * Defines a table cell that edits a date through a hidden-input DatePicker. A tap on the cell goes
 * to OnTapped, which focuses the picker when IsDateEnabled is true. A date chosen in the picker
 * passes through OnDatePickerViewDateSelected into Date. The change callback on Date then raises
 * OnDateSelected with the old and new values, so the event also fires when Date is set through a
 * binding.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.Effects;

namespace TeltaNor 
{
    /// <summary>
    /// [Custom Cell] Date Time Cell
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExDateTimeCell : ViewCell
    {
        public static readonly BindableProperty LabelProperty =
                 BindableProperty.Create(nameof(Label), typeof(string), typeof(ExDateTimeCell), null, BindingMode.OneWay);

        /// <summary>
        /// Binds two-way by default, so a date picked in the cell is written back to the bound
        /// source; it starts at DateTime.Today.
        /// </summary>
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime), typeof(ExDateTimeCell), DateTime.Today, BindingMode.TwoWay,
                                    propertyChanged: (sender, oldValue, newValue) =>
                                    {
                                    // A non-cell sender is ignored, so no event is raised.
                                    var cell = sender as ExDateTimeCell;
                                    if (cell != null && newValue != oldValue)
                                    {
                                        cell.OnDateSelected?.Invoke(sender, new DateChangedEventArgs((DateTime)oldValue, (DateTime)newValue));
                                    }
                                    });

        /// <summary>
        /// The defaults give an allowed range from 1900-01-01 to 2100-12-31.
        /// </summary>
        public static readonly BindableProperty MinDateProperty =
            BindableProperty.Create(nameof(MinDate), typeof(DateTime), typeof(ExDateTimeCell), new DateTime(1900, 1, 1), BindingMode.OneWay);

        public static readonly BindableProperty MaxDateProperty =
            BindableProperty.Create(nameof(MaxDate), typeof(DateTime), typeof(ExDateTimeCell), new DateTime(2100, 12, 31), BindingMode.OneWay);

        public static readonly BindableProperty DateFormatProperty =
                 BindableProperty.Create(nameof(DateFormat), typeof(string), typeof(ExDateTimeCell), "yyyy-MM-dd", BindingMode.OneWay);

        public static readonly BindableProperty IsDateEnabledProperty =
            BindableProperty.Create(nameof(IsDateEnabled), typeof(bool), typeof(ExDateTimeCell), true, BindingMode.OneWay);

        public ExDateTimeCell()
        {
            InitializeComponent();
            // The picker does not take touches itself, so opening it depends on OnTapped and its
            // IsDateEnabled check.
            DatePickerView.InputTransparent = true;            
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public DateTime Date
        {
            get => (DateTime)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public DateTime MinDate
        {
            get => (DateTime)GetValue(MinDateProperty);
            set => SetValue(MinDateProperty, value);
        }

        public DateTime MaxDate
        {
            get => (DateTime)GetValue(MaxDateProperty);
            set => SetValue(MaxDateProperty, value);
        }

        public string DateFormat
        {
            get => (string)GetValue(DateFormatProperty);
            set => SetValue(DateFormatProperty, value);
        }

        public bool IsDateEnabled
        {
            get => (bool)GetValue(IsDateEnabledProperty);
            set => SetValue(IsDateEnabledProperty, value);
        }        

        public event EventHandler<DateChangedEventArgs> OnDateSelected;

        /// <summary>
        /// Writes the picker's new date into Date, which in turn raises OnDateSelected, then
        /// unfocuses the picker to close it.
        /// </summary>
        void OnDatePickerViewDateSelected(object sender, DateChangedEventArgs e)
        {
            if (sender is DatePicker datePicker)
            {
                // An unchanged date skips the write but still unfocuses the picker.
                if (e.OldDate != e.NewDate)
                {
                    Date = e.NewDate;
                }
                datePicker.Unfocus();       
            }
        }

        void OnTapped(object sender, EventArgs e)
        {
            // When the date is disabled, the tap does nothing and the picker stays closed.
            if (IsDateEnabled)
            {
                DatePickerView.Focus();                
            }
        }
    }
}
