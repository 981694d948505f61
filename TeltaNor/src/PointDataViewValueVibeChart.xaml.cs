/*
 * Shows an array of vibration values in a view that holds two view models: one bound to the whole
 * view and one bound to the embedded chart. Tapping the view sends a show-chart notification
 * through the App, carrying the chart view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.ViewModel;


namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewValueVibeChart : ContentView, IPointDataBaseCell
    {
        private PointDataValueVibeArrFloatViewModel m_oViewModel;
        private ViewModelBase m_oChartViewModel;

        public PointDataViewValueVibeChart(
            PointDataValueVibeArrFloatViewModel oViewModel,
            ViewModelBase oChartViewModel
        )
        {
            InitializeComponent();

            // The chart gets its own binding context, which the view's BindingContext set below
            // does not replace.
            ChartVibe.BindingContext = oChartViewModel;
            m_oChartViewModel = oChartViewModel;
            
            BindingContext = oViewModel;
            m_oViewModel = oViewModel;
        }

        private void OnViewTapped(object sender, EventArgs args)
        {
            // The notification goes out only when the tapped view's context is the array view
            // model.
            if (
                ((View)sender).BindingContext is PointDataValueVibeArrFloatViewModel
            )
            {
                App oApp = (App)(Application.Current);
                oApp.OnMessagingCenterNotify(
                    new MCNotifierInfoPointDataShowChart(m_oChartViewModel)
                );
            }
        }

        /// <summary>
        /// Does nothing; the view relies on its bindings.
        /// </summary>
        void IPointDataBaseCell.UpdateView()
        {
        }
    }
}
