/*
 * Builds a list cell that shows a vibration parameter as two charts side by side, with its text
 * and float values listed beneath them. The constructor sets the view model as the binding
 * context. Load must be called afterwards to fill ParamGrid. It returns false and adds nothing
 * when the charts cannot be built.
 */
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataCellParamVibe : ViewCell, IPointDataBaseCell
    {
        private PointDataParamVibeViewModel m_oViewModel;

        public PointDataCellParamVibe(PointDataParamVibeViewModel oViewModel)
        {
            InitializeComponent();

            BindingContext = oViewModel;
            m_oViewModel = oViewModel;
        }

        public bool Load()
        {
            bool bReturn = false;

            // The first two values must both be float-array view models: the first feeds the FFT
            // chart and the second the TWF chart.
            if (m_oViewModel.Values.Count >= 2 && m_oViewModel.Values[0] is PointDataValueVibeArrFloatViewModel oValue0)
            {
                if (m_oViewModel.Values[1] is PointDataValueVibeArrFloatViewModel oValue1)
                {
                    var oFftChartVm = new FftChartVm();
                    var oTwfChartVm = new TwfChartVm();

                    // Because of short-circuit evaluation, the TWF load is skipped when the FFT
                    // load fails.
                    if (oFftChartVm.Load(oValue0) == true && oTwfChartVm.Load(oValue1) == true)
                    {
                        var view0 = new PointDataViewValueVibeChart(oValue0, oFftChartVm);
                        var view1 = new PointDataViewValueVibeChart(oValue1, oTwfChartVm);

                        this.ParamGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                        Grid.SetRow(view0, 0);
                        Grid.SetColumn(view0, 1);
                        this.ParamGrid.Children.Add(view0);
                        Grid.SetRow(view1, 0);
                        Grid.SetColumn(view1, 2);
                        this.ParamGrid.Children.Add(view1);

                        bReturn = true;
                    }
                }
            }

            if (bReturn == true)
            {
                // Row 0 holds the charts. The loop still visits the two array values, but they
                // match neither type check and get no row. For values [array, array, text, float],
                // text goes to row 1 and float to row 2.
                var iRow = 1;

                foreach (var value in m_oViewModel.Values)
                {
                    View ltView = null;

                    if (value is PointDataValueVibeTextViewModel oTextValue)
                    {
                        ltView = new PointDataViewValueVibeText(oTextValue);
                    }

                    if (value is PointDataValueVibeFloatViewModel oFloatValue)
                    {
                        ltView = new PointDataViewValueVibeFloat(oFloatValue);
                    }

                    // iRow only advances when a row is added, so unmatched values leave no empty
                    // rows.
                    if (ltView != null)
                    {
                        this.ParamGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                        Grid.SetRow(ltView, iRow);
                        Grid.SetColumn(ltView, 1);
                        Grid.SetColumnSpan(ltView, 2);
                        this.ParamGrid.Children.Add(ltView);
                        iRow++;
                    }
                }
            }

            return bReturn;
        }

        void IPointDataBaseCell.UpdateView()
        {
        }
    }
}
