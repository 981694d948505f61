/*
 * Builds a grid that shows one vibration parameter. When the first two values are float-array
 * values whose chart view models both load, the two charts go side by side in row 0. Text and
 * float values then follow below, one row each. UpdateView(true) rebuilds the grid from the
 * current BindingContext. On UWP, a tap sends an input-view update notification through the App.
 */
using TeltaNor.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewParamVibe : ContentView, IPointDataBaseView
    {
        public PointDataViewParamVibe(
            PointDataParamVibeViewModel oViewModel
            )
        {
            InitializeComponent();

            BindingContext = oViewModel;

            ResetView(oViewModel);
        }
        /// <summary>
        /// Clearing both the children and the row definitions first means repeated resets do not
        /// stack rows. Charts use columns 1 and 2, and nothing is placed in column 0.
        /// </summary>
        void ResetView(PointDataParamVibeViewModel oViewModel)
        {
            bool bChart = false;

            ParamGrid.Children.Clear();
            ParamGrid.RowDefinitions.Clear();

            // Index 0 feeds the spectrum chart and index 1 the waveform chart; with fewer than two
            // values no chart is shown.
            PointDataValueVibeArrFloatViewModel oVibeArrFloatVm0 = oViewModel.Values.Count >= 2 ? oViewModel.Values[0] as PointDataValueVibeArrFloatViewModel : null;
            if (oVibeArrFloatVm0 != null)
            {
                PointDataValueVibeArrFloatViewModel oVibeArrFloatVm1 = oViewModel.Values[1] as PointDataValueVibeArrFloatViewModel;
                if (oVibeArrFloatVm1 != null)
                {
                    FftChartVm oFftChartVm = new FftChartVm();
                    TwfChartVm oTwfChartVm = new TwfChartVm();

                    // Both loads must succeed for the charts to appear. The && short-circuits, so
                    // if the first Load fails the second is never called.
                    if (
                        oFftChartVm.Load(oVibeArrFloatVm0) &&
                        oTwfChartVm.Load(oVibeArrFloatVm1)
                        )
                    {
                        View oContentView0 = new PointDataViewValueVibeChart(oVibeArrFloatVm0, oFftChartVm);
                        View oContentView1 = new PointDataViewValueVibeChart(oVibeArrFloatVm1, oTwfChartVm);

                        ParamGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                        Grid.SetRow(oContentView0, 0);
                        Grid.SetColumn(oContentView0, 1);

                        ParamGrid.Children.Add(oContentView0);

                        Grid.SetRow(oContentView1, 0);
                        Grid.SetColumn(oContentView1, 2);

                        ParamGrid.Children.Add(oContentView1);

                        bChart = true;
                    }
                }
            }

            // Value rows are added only when both charts were placed; otherwise the grid stays
            // empty.
            if (bChart)
            {
                // Rows start at 1 because row 0 holds the charts. For example, three matching
                // values land in rows 1, 2 and 3.
                int iRow = 1;

                foreach (PointDataValueViewModel oVm in oViewModel.Values)
                {
                    View oContentView = null;

                    PointDataValueVibeTextViewModel oTextVm = oVm as PointDataValueVibeTextViewModel;
                    if (oTextVm != null)
                    {
                        oContentView = new PointDataViewValueVibeText(oTextVm);
                    }

                    // The float check runs after the text check, so a value matching both casts
                    // ends up with the float view.
                    PointDataValueVibeFloatViewModel oFloatVm = oVm as PointDataValueVibeFloatViewModel;
                    if (oFloatVm != null)
                    {
                        oContentView = new PointDataViewValueVibeFloat(oFloatVm);
                    }

                    // Values matching neither type get no row, and iRow does not advance, so no
                    // gaps are left.
                    if (oContentView != null)
                    {
                        ParamGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                        Grid.SetRow(oContentView, iRow);
                        Grid.SetColumn(oContentView, 1);
                        Grid.SetColumnSpan(oContentView, 2);

                        ParamGrid.Children.Add(oContentView);

                        iRow++;
                    }
                }
            }
        }

        #region IPointDataBaseView 구현
        /// <summary>
        /// A false bReset does nothing. The cast check skips the rebuild when BindingContext is no
        /// longer this view model type.
        /// </summary>
        void IPointDataBaseView.UpdateView(bool bReset)
        {
            if (bReset)
            {
                PointDataParamVibeViewModel oViewModel = BindingContext as PointDataParamVibeViewModel;
                if (oViewModel != null)
                {
                    ResetView(oViewModel);
                }
            }
        }
        #endregion

        #region event: TapGestureRecognizer
        void OnTapped(object sender, EventArgs e)
        {
            // On every other platform, the tap has no effect.
            if (Device.RuntimePlatform == Device.UWP)
            {
                UpdateParentInputViews();
            }
        }
        #endregion

        #region event forwarding
        /// <summary>
        /// The cast assumes App.Current is this program's App class.
        /// </summary>
        void UpdateParentInputViews()
        {
            (App.Current as App).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }
        #endregion
    }
}
