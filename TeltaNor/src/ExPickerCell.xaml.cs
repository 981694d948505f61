/*
 * A table cell that shows a label next to a picker and keeps the picker's selection in step with a
 * two-way bindable SelectedItem. Setting SelectedItem moves the picker to that item's position in
 * ItemsSource. Picking an entry writes the matching PickerItemViewModel back to SelectedItem. The
 * picker ignores touches, so it opens only through a tap on the cell, and only while
 * IsPickerEnabled is true. IsPickerEnabled also sets the label's opacity through
 * ViewUtil.LabelOpacity.
 */
using TeltaNor.Effects;
using TeltaNor.ViewModel;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExPickerCell : ViewCell
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(
            nameof(Label),
            typeof(string),
            typeof(ExPickerCell)
        );
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title),
            typeof(string),
            typeof(ExPickerCell)
        );

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource),
            typeof(IList),
            typeof(ExPickerCell)
        );

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            nameof(SelectedItem),
            typeof(PickerItemViewModel),
            typeof(ExPickerCell),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (sender, oldValue, newValue) =>
            {
                var cell = (ExPickerCell)sender;
                // Does nothing before the picker exists, or when the new value is the same
                // reference as the old one.
                if (cell.PickerView != null && newValue != oldValue)
                {
                    if (newValue == null || cell.ItemsSource == null)
                    {
                        // An index of -1 means no selection, so a cleared item or a missing list
                        // empties the picker.
                        cell.PickerView.SelectedIndex = -1;
                        return;
                    }
                    var itemVM = newValue as PickerItemViewModel;
                    if (itemVM != null)
                    {
                        // IndexOf returns -1 for an item that is not in the list, which also
                        // clears the picker's selection.
                        cell.PickerView.SelectedIndex = cell.ItemsSource.IndexOf(itemVM);
                    }
                }
            }
        );

        public static readonly BindableProperty IsPickerEnabledProperty = BindableProperty.Create(
            nameof(IsPickerEnabled),
            typeof(bool),
            typeof(ExPickerCell),
            defaultValue: true,
            propertyChanged: (sender, oldValue, newValue) =>
            {
                var cell = (ExPickerCell)sender;
                // Values set through bindings skip the CLR setter, so the label is dimmed here as
                // well.
                cell.LabelView.Opacity = ViewUtil.LabelOpacity(cell.LabelView.TextColor, (bool)newValue);
            }
        );

        public ExPickerCell()
        {
            InitializeComponent();
            // Touches pass through the picker, so OnTapped can decide whether it opens.
            PickerView.InputTransparent = true;
        }

        public string Label
        {
            get { return (string) GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public string Title
        {
            get { return (string) GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public IList ItemsSource
        {
            get { return (IList) GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public PickerItemViewModel SelectedItem
        {
            get { return (PickerItemViewModel) GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public bool IsPickerEnabled
        {
            get { return (bool) GetValue(IsPickerEnabledProperty); }
            set
            {
                // Updates the label at once for direct assignments; the propertyChanged callback
                // covers bound values.
                LabelView.Opacity = ViewUtil.LabelOpacity(LabelView.TextColor, value);
                SetValue(IsPickerEnabledProperty, value);
            }
        }

        /// <summary>
        /// The cast throws if the picker's list is not an IList of PickerItemViewModel.
        /// </summary>
        public IList<PickerItemViewModel> PickerItems => (IList<PickerItemViewModel>) PickerView.ItemsSource;

        private void OnPickerSelectedIndexChanged(object sender, System.EventArgs args)
        {
            if (PickerView.SelectedIndex == -1)
            {
                SelectedItem = null;
                return;
            }
            // The reference check skips writing an item that is already selected.
            if (SelectedItem != PickerItems[PickerView.SelectedIndex])
            {
                SelectedItem = PickerItems[PickerView.SelectedIndex];
            }
        }

        private void OnTapped(object sender, System.EventArgs e)
        {
            if (IsPickerEnabled)
            {
                // Focusing the picker brings up its selection UI.
                PickerView.Focus();
            }
        }
    }
}
