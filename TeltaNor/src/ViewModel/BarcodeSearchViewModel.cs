/*
 * Looks up barcode data for the route views through two static helpers. GetPointsForBarcode runs
 * synchronously on a connection the caller passes in. GetSearchBarcodeRoutePickerPageViewModel
 * runs its query on a worker thread under the app-wide database lock and wraps each returned route
 * in a picker item. Both return null when there is nothing to show.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Xamarin.Forms;

using TeltaNor.Model;
using TeltaNor.Service;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

using TeltaNor.Resources.RESX;


namespace TeltaNor.ViewModel
{
    public class BarcodeSearchViewModel
        : ViewModelBase
    {
        /// <summary>
        /// Returns null for a null or empty barcode. On a valid result it also resets the stored
        /// route-hierarchy search to an empty search over all objects with the All filter, as a side
        /// effect.
        /// </summary>
        public static Model.BarcodeSearchModel GetPointsForBarcode(string strBarcode, DBConnection oDBConnection)
        {
            Model.BarcodeSearchModel oBarcodeSearchModel = null;

            // A null or empty barcode skips the query, so the result stays null.
            if (!string.IsNullOrEmpty(strBarcode))
            {
                oBarcodeSearchModel = RouteHierModel.GetPointsForBarcode(oDBConnection, strBarcode);
                // A non-null result is returned even when IsValid is false; in that case CanRescan
                // and the stored search settings are left unchanged.
                if ((oBarcodeSearchModel != null) && (oBarcodeSearchModel.IsValid))
                {
                    oBarcodeSearchModel.CanRescan = true;

                    // Clear
                    AppReg.RouteHierPageSearch = string.Empty;

                    // All objects
                    AppReg.RouteHierPageSearchTarget = (int)(RouteHierPageViewModel.SearchTargetEnum.FilterCommonName);

                    // All
                    AppReg.RouteHierPageFilterOption = RouteHierPageViewModel.FilterOptionAll;
                }
            }

            return oBarcodeSearchModel;

        }       // GetPointsForBarcode


        // Returns the list of routes and related info for barcode that fail validation
        public static async Task<PickerPageViewModel>  GetSearchBarcodeRoutePickerPageViewModel(string strBarcode, EnumMCNotifier eID)
        {
            PickerPageViewModel                             oPickerPageViewModel  = null;
            ObservableCollection<PickerPageItemViewModel>   oListViewModel        = new ObservableCollection<PickerPageItemViewModel>();
            try
            {
                Dictionary<string, string> oMapRoute = await Task.Run(() =>
                                        {
                                            // Taking App.LockDbConn serialises this query with
                                            // other database work that takes the same lock.
                                            lock (App.LockDbConn)
                                            {
                                                return RouteHierModel.GetRoutesForBarcode(strBarcode);
                                            }
                                        });

                // Each route's key and value become one unselected picker item, in the order the
                // dictionary enumerates them.
                foreach (KeyValuePair<string, string> kvp in oMapRoute)
                {
                    oListViewModel.Add(new PickerPageItemViewModel(kvp.Key, kvp.Value, false));
                }
            }
            catch (Exception oEx)
            {
                // On any exception, including a null route map reaching the foreach, items already
                // added are discarded and the failure is logged, so the method returns null.
                oListViewModel.Clear();
                App.Logger.LogException(oEx);
            }

            // An empty route list also gives null rather than a picker with no rows.
            if ((oListViewModel.Count > 0))
            {
                oPickerPageViewModel = new PickerPageViewModel(oListViewModel,
                                                               TeltaNorRes.IDS_SearchBarcodeRoutePage_Title,
                                                               string.Empty,
                                                               false,
                                                               eID,
                                                               strBarcode);
            }

            // Task.FromResult is already complete, so awaiting it just hands back the picker view
            // model or null.
            return  await  Task.FromResult(oPickerPageViewModel);

        }       // GetSearchBarcodeRoutePickerPageViewModel

    }       // class BarcodeSearchViewModel
}       // namespace TeltaNor.ViewModel
