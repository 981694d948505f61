using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.ViewModel;

namespace TeltaNor
{
    // Settings dialog for waterfall charts
    public class TwfSettingsPage : SettingsPage
    {
        TwfChartVm m_vm;
        ScrollView m_oScrollView;
        ExStackLayout m_oScrollViewLayout;

        public TwfSettingsPage(TwfChartVm vm)
        {
            // enable the title view
            if (Device.RuntimePlatform == Device.UWP)
            {
                UseTitleView = true;
            }
            
            m_vm = vm;
            // The binding context must be set before ResetNavigationBarItems, since the title
            // binding to SettingsPageTitle resolves against this view model.
            BindingContext = m_vm;
            ResetNavigationBarItems();

            // create the scroll view which fills out the whole page
            m_oScrollView = new ScrollView();
            m_oScrollViewLayout = new ExStackLayout();
            m_oScrollView.IsVisible = true; // default is true
            m_oScrollView.BackgroundColor = Color.White; // default is transparent
            m_oScrollView.HorizontalOptions = LayoutOptions.FillAndExpand;
            m_oScrollView.VerticalOptions = LayoutOptions.FillAndExpand;
            m_oScrollView.Orientation = ScrollOrientation.Vertical; // default is vertical scrolling
            m_oScrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            // Section headers and pickers sit flush against each other. Their own views supply any
            // visual separation.
            m_oScrollViewLayout.Spacing = 0; // default is 6
            m_oScrollView.Content = m_oScrollViewLayout;
            
            // Children are added in display order: each Section header comes directly before the
            // pickers that belong to it.
            m_oScrollViewLayout.Children.Add(ViewNew.Section(m_vm._vmAxis));
            m_oScrollViewLayout.Children.Add(ViewNew.PickerGuid(vm._vmYAxisScale));

            m_oScrollViewLayout.Children.Add(ViewNew.Section(m_vm._vmPlot));
            m_oScrollViewLayout.Children.Add(ViewNew.PickerClr(vm._vmLineColor));
            m_oScrollViewLayout.Children.Add(ViewNew.PickerGuid(vm._vmLineWidth));
            m_oScrollViewLayout.Children.Add(ViewNew.Section(m_vm._vmCursors));
            m_oScrollViewLayout.Children.Add(ViewNew.PickerClr(vm._vmCursorColor));

            Content = m_oScrollView;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // register messaging center notifier for changing inputviews
            MessagingCenter.Subscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(
                this, MCNotifierInfoInputViewUpdate.NotifierID.ToString(), OnMessagingCenterInputViewUpdate);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // unregister messaging center notifier for changing inputviews
            MessagingCenter.Unsubscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(
                this, MCNotifierInfoInputViewUpdate.NotifierID.ToString());
        }

        void OnMessagingCenterInputViewUpdate(object oSender, MCNotifierInfoInputViewUpdate oInfo)
        {
            // Refreshes the input views in the scroll layout that match the changed view, so the
            // pickers show the values set by ResetToDefaults.
            m_oScrollViewLayout.UpdateInputViews(oInfo.InputView);
        }

        protected override void ResetToDefaults()
        {
            m_vm.ResetToDefaults();
        }

        protected override void PopulateTitleViewItems_Default(Grid oGrid)
        {
            int iColumn = 0;

            // go back button
            iColumn = SetTitleViewGoBackCmd(oGrid);

            // page title
            iColumn = SetTitleViewPageTitle(oGrid, 0, iColumn, "SettingsPageTitle");

            // add an extra spacing column to the right, so that the LablePageTitle starts exactly at the center of the grid
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            iColumn++;
        }

        protected override void RegisterTitleviewCmd(int iPriority, Button oButton)
        {
            // Only the go-back command uses priority -1. Other priorities are ignored because this
            // page adds no further title-bar buttons.
            if (iPriority == -1)
            {
                RegisterTitleviewCmdGoBack(oButton);
            }
        }

        protected override void UnregisterTitleviewCmd(int iPriority, Button oButton)
        {
            // Must mirror RegisterTitleviewCmd so the same go-back button is released.
            if (iPriority == -1)
            {
                UnregisterTitleviewCmdGoBack(oButton);
            }
        }

        protected override void SetPageTitle()
        {
            // page title - use property value in currently active RID language
            SetBinding(TitleProperty, new Binding("SettingsPageTitle"));
        }
    }
}
