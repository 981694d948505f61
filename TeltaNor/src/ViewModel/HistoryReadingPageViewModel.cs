/*
 * Shows the stored history readings of one point parameter. Load reads the parameter's history
 * from the route database on a worker thread. It then rebuilds ListSource with one nested
 * HistoryReadingViewModel for each reading flagged as history. Each item exposes the reading's
 * value text, collection time and alarm status. The value column aligns to the end for float
 * parameters and to the start otherwise.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using TeltaNor.Model;
using Xamarin.Forms;

namespace TeltaNor.ViewModel
{
    public class HistoryReadingPageViewModel : ViewModelBase
    {
        HistoryReadingViewModel m_oItem;
        ObservableCollection<HistoryReadingViewModel> m_oListViewModel = new ObservableCollection<HistoryReadingViewModel>();

        public HistoryReadingPageViewModel(PointDataParamBaseViewModel oParamViewModel)
        {
            ParamViewModel = oParamViewModel;
        }

        public PointDataParamBaseViewModel ParamViewModel { get; private set; }
        public ObservableCollection<HistoryReadingViewModel> ListSource
        {
            get { return m_oListViewModel ; }
            set { base.SetProperty(ref m_oListViewModel, value); }
        }

        public HistoryReadingViewModel Item
        {
            get
            {
                return m_oItem;
            }
            set
            {
                if (object.Equals(m_oItem, value) == false)
                {
                    base.SetProperty(ref m_oItem, value);
                }
            }
        }
        public string PageTitle { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_HistoryReadingPage_Title; } }

        public TextAlignment ValueHorizontalAlignment { get { return GetValueHorizontalAlignment(); } }

        public string ToolbarItemClose
        {
            get { return ""; }
        }

        public string ToolbarItemCloseImage
        {
            get { return "ic_outline_close_white.png"; }
            // The assigned value is ignored. Setting only raises a change notification, so the
            // view re-reads the fixed icon name.
            set
            {
                SetPropertyNotify(nameof(ToolbarItemCloseImage));
            }
        }

        /// <summary>
        /// Returns true only when three things hold: the parameter model is a
        /// PointDataParamBaseModel, the database opened, and LoadHistory reported success. Any
        /// exception is logged and yields false.
        /// </summary>
        public async Task<bool> Load()
        {
            bool bRet = false;

            try
            {
                var oParamModel = ParamViewModel.Model as PointDataParamBaseModel;

                if (oParamModel != null)
                {
                    // Database access runs off the calling thread. The code after the await
                    // resumes on the captured context, so when Load is called from the UI thread
                    // the list is filled there.
                    var bLoaded = await Task.Run(() =>
                    {
                        // App.LockDbConn is held for the whole open-load-close sequence, so other
                        // code taking the same lock cannot use the route database meanwhile.
                        lock (App.LockDbConn)
                        {
                            bool ret = false;
                            // With bThrowException false, a failed open is caught by the null and
                            // IsOpen check below, leaving ret false instead of throwing.
                            using (var oDBConn = App.OpenRouteDB(AppReg.RouteFolder, bThrowException: false))
                            {
                                if ((oDBConn != null) && oDBConn.IsOpen())
                                {
                                    try
                                    {
                                        ret = oParamModel.LoadHistory(oDBConn);
                                        return ret;                                            
                                    }
                                    finally
                                    {
                                        // Closing in finally runs whether LoadHistory returns or
                                        // throws, and it happens before the using block disposes
                                        // the connection.
                                        oDBConn.SafeClose();
                                    }
                                }
                            }
                            return ret;
                        }
                    });

                    if (bLoaded)
                    {
                        PopulateListSource(oParamModel);
                        bRet = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                App.Logger.LogException(ex);
            }
            return bRet;
        }

        /// <summary>
        /// Clears and refills the existing collection, so a bound list sees item changes rather
        /// than a new collection. Values that are not reading models, or are not flagged as
        /// history, are skipped.
        /// </summary>
        void PopulateListSource(PointDataParamBaseModel oParamModel)
        {
            if (m_oListViewModel != null)
            {
                m_oListViewModel.Clear();
            }

            foreach (var oValue in oParamModel.Values)
            {
                var oReadingModel = oValue as PointDataParamReadingBaseModel;
                if ((oReadingModel != null) && oReadingModel.IsHistory)
                {
                    ListSource.Add(new HistoryReadingViewModel(oReadingModel));
                }
            }
        }

        TextAlignment GetValueHorizontalAlignment()
        {
            var oAlign = TextAlignment.Start;
            var oParam = ParamViewModel as PointDataParamFloatViewModel;
            if (oParam != null)
            {
                oAlign = TextAlignment.End;
            }
            return oAlign;
        }


        public class HistoryReadingViewModel : ViewModelBase
        {
            public HistoryReadingViewModel(PointDataParamReadingBaseModel oReadingModel)
            {
                ReadingModel = oReadingModel;
            }

            public PointDataParamReadingBaseModel ReadingModel { get; private set; }

            public string Value { get { return ReadingModel.ToString(); } }

            public string Collected
            {
                // Uses a fixed year-month-day pattern with a 24-hour clock and seconds.
                get { return ReadingModel.Collected.ToString("yyyy-MM-dd HH:mm:ss"); }
            }

            public System.Guid AlarmStatus { get { return ReadingModel.GetAlarmStatus(); } }
        }
    }
}
