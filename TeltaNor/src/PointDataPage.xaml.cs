/*
 * Builds a data-entry form from the bound PointPageViewModel, adding one view per section item
 * chosen by that item's view-model type, and keeps the form in step with MessagingCenter messages.
 * The constructor builds the views. The first OnAppearing initializes them, and later appearances
 * refresh them only when NeedUpdate has been set. Message subscriptions exist only while the page
 * is visible. Their handlers refresh views, open note, chart and history pages, ask the yes/no
 * collect question or show a progress popup. Before each page push the shared view model's
 * SaveOnDisappearing is cleared.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;

namespace TeltaNor
{
    /// <summary>
    /// Point Data Page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataPage : ContentPage
    {
        /// <summary>
        /// Set at the end of the constructor so that only the first OnAppearing runs InitDataForm;
        /// that appearance then clears it.
        /// </summary>
        bool m_bLoad;
        /// <summary>
        /// Holds the view model given to the constructor, and the message handlers use it directly;
        /// if BindingContext is later replaced, they still act on this object.
        /// </summary>
        PointPageViewModel m_oViewModel;

        /// <summary>
        /// Extend Page Impl Object
        /// </summary>
        public ExPageImpl ExImpl { get; private set; }

        /// <summary>
        /// Indicate Need Update DataForm when display the page
        /// </summary>
        public bool NeedUpdate { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oViewModel"></param>
        public PointDataPage(PointPageViewModel oViewModel)
        {
            // Must come first, because StackLayoutDataForm and PageHeaderView are created by the
            // XAML and LoadDataForm fills the stack.
            InitializeComponent();

            // Set before LoadDataForm, because LoadDataForm reads the view model from
            // BindingContext rather than the field; without it the stack would stay empty and the
            // call would return false.
            this.BindingContext = oViewModel;
            m_oViewModel = oViewModel;
            // ExImpl wraps this page and is used for every modal push in the handlers below.
            this.ExImpl = new ExPageImpl(this);

            // The result is ignored; with a null view model or form, the page simply starts with
            // an empty stack.
            this.LoadDataForm();
            m_bLoad = true;
        }

        /// <summary>
        /// OnAppearing
        /// </summary>
        protected override void OnAppearing()
        {
            // Each of the eight subscriptions uses this page as subscriber and the notifier ID
            // string as the message key. OnDisappearing removes the same eight type pairs and
            // keys, so the handlers run only while the page is shown.
            base.OnAppearing();

            //Register messaging center
            MessagingCenter.Subscribe<MCNotifierPointUpdate, MCNotifierInfoPointUpdate>(
                this, MCNotifierInfoPointUpdate.NotifierID.ToString(), OnMessagingCenterPointUpdate);
            MessagingCenter.Subscribe<MCNotifierPointPageLoad, MCNotifierInfoPointPageLoad>(
                this, MCNotifierInfoPointPageLoad.NotifierID.ToString(), OnMessagingCenterPointPageLoad);
            MessagingCenter.Subscribe<MCNotifierPointDataEditNote, MCNotifierInfoPointDataEditNote>(
                this, MCNotifierInfoPointDataEditNote.NotifierID.ToString(), OnMessagingCenterPointDataEditNote);
            MessagingCenter.Subscribe<MCNotifierPointDataShowChart, MCNotifierInfoPointDataShowChart>(
                this, MCNotifierInfoPointDataShowChart.NotifierID.ToString(), OnMessagingCenterPointDataShowChart);
            MessagingCenter.Subscribe<MCNotifierPointDataShowHistory, MCNotifierInfoPointDataShowHistory>(
                this, MCNotifierInfoPointDataShowHistory.NotifierID.ToString(), OnMessagingCenterPointDataShowHistory);
            MessagingCenter.Subscribe<MCNotifierPointDataConfirmCollect, MCNotifierInfoPointDataConfirmCollect>(
                this, MCNotifierInfoPointDataConfirmCollect.NotifierID.ToString(), OnMessagingCenterPointDataConfirmCollect);
            MessagingCenter.Subscribe<MCNotifierPointDataCollectProgress, MCNotifierInfoPointDataCollectProgress>(
                this, MCNotifierInfoPointDataCollectProgress.NotifierID.ToString(), OnMessagingCenterPointDataCollectProgress);
            MessagingCenter.Subscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(
                this, MCNotifierInfoInputViewUpdate.NotifierID.ToString(), OnMessagingCenterInputViewUpdate);

            //Init or Update DataForm
            if (m_bLoad)
            {
                // On the first appearance NeedUpdate is neither checked nor cleared, so a value
                // set before then survives until the next appearance.
                InitDataForm();
                m_bLoad = false;
            }
            else if (NeedUpdate)
            {
                // Later appearances do a reset refresh of every view, and only once per NeedUpdate
                // request.
                UpdateDataForm(true);
                NeedUpdate = false;
            }
            // The header is refreshed on every appearance, whichever branch ran above.
            this.UpdatePageHeader();

        }

        /// <summary>
        /// OnDisappearing
        /// </summary>
        protected override void OnDisappearing()
        {
            // Mirrors the subscriptions in OnAppearing, so messages sent while another page covers
            // this one are not handled here.
            base.OnDisappearing();

            //Unregister messaging center
            MessagingCenter.Unsubscribe<MCNotifierPointUpdate, MCNotifierInfoPointUpdate>(
                this, MCNotifierInfoPointUpdate.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPointPageLoad, MCNotifierInfoPointPageLoad>(
                this, MCNotifierInfoPointPageLoad.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPointDataEditNote, MCNotifierInfoPointDataEditNote>(
                this, MCNotifierInfoPointDataEditNote.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPointDataShowChart, MCNotifierInfoPointDataShowChart>(
                this, MCNotifierInfoPointDataShowChart.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPointDataShowHistory, MCNotifierInfoPointDataShowHistory>(
                this, MCNotifierInfoPointDataShowHistory.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPointDataConfirmCollect, MCNotifierInfoPointDataConfirmCollect>(
                this, MCNotifierInfoPointDataConfirmCollect.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPointDataCollectProgress, MCNotifierInfoPointDataCollectProgress>(
                this, MCNotifierInfoPointDataCollectProgress.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(
                this, MCNotifierInfoInputViewUpdate.NotifierID.ToString());
        }


        /// <summary>
        /// Reset DataForm
        /// </summary>
        public void ResetDataForm()
        {
            // Rebuilds the views from the current BindingContext and initializes them right away,
            // without waiting for OnAppearing; m_bLoad and NeedUpdate are left unchanged.
            this.LoadDataForm();
            this.InitDataForm();
            this.UpdatePageHeader();
        }

        /// <summary>
        /// Load DataForm
        /// </summary>
        /// <returns></returns>
        public bool LoadDataForm()
        {
            bool bResult = false;

            // The stack is cleared even when there is no view model, so a null BindingContext
            // leaves an empty form and returns false.
            this.StackLayoutDataForm.Children.Clear();

            PointPageViewModel oViewModel = this.BindingContext as PointPageViewModel;
            if (oViewModel != null)
            {
                PointDataFormBaseViewModel oDataForm = oViewModel.DataForm;
                if (oDataForm != null)
                {
                    foreach (PointDataSectionViewModel oSection in oDataForm.Sections)
                    {
                        foreach (PointDataValueBaseViewModel oItem in oSection.Items)
                        {
                            // The type checks are independent rather than else-if. An item gets
                            // one view for each listed type it can be cast to, and an item
                            // matching none is skipped without notice. Views appear in section
                            // order, then item order.
                            PointDataParamFloatViewModel F = oItem as PointDataParamFloatViewModel;
                            if (F != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamFloat(F));
                            }

                            PointDataParamMCListViewModel G = oItem as PointDataParamMCListViewModel;
                            if (G != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamMCList(G));
                            }

                            PointDataParamSelectViewModel H1 = oItem as PointDataParamSelectViewModel;
                            if (H1 != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamSelection(H1));
                            }

                            PointDataParamBoolViewModel H2 = oItem as PointDataParamBoolViewModel;
                            if (H2 != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamBool(H2));
                            }

                            PointDataParamDateTimeViewModel H3 = oItem as PointDataParamDateTimeViewModel;
                            if (H3 != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamDateTime(H3));
                            }

                            PointDataParamTextViewModel H4 = oItem as PointDataParamTextViewModel;
                            if (H4 != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamText(H4));
                            }

                            PointDataParamCollectViewModel I = oItem as PointDataParamCollectViewModel;
                            if (I != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamCollect(I));
                            }

                            PointDataParamVibeViewModel J = oItem as PointDataParamVibeViewModel;
                            if (J != null)
                            {
                                this.StackLayoutDataForm.Children.Add(new PointDataViewParamVibe(J));
                            }
                        }
                    }
                }
                // True means only that a view model was present; a null DataForm still returns
                // true with an empty stack.
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Initialize DataForm
        /// </summary>
        public void InitDataForm()
        {
            PointPageViewModel oViewModel = this.BindingContext as PointPageViewModel;
            if ((oViewModel != null) && (oViewModel.DataForm != null))
            {
                // Only PointDataViewParamFloat views are touched. Each gets EnableInput and then
                // DisableInput, so every float view ends with input disabled, while other view
                // types keep whatever state they had.
                foreach (View oView in this.StackLayoutDataForm.Children)
                {
                    IInputView F = oView as PointDataViewParamFloat;
                    if (F != null)
                    {
                        F.EnableInput();
                        F.DisableInput();
                    }
                }
            }
        }

        /// <summary>
        /// Update DataForm
        /// </summary>
        public void UpdateDataForm(bool bReset = false)
        {
            PointPageViewModel oViewModel = this.BindingContext as PointPageViewModel;
            if ((oViewModel != null) && (oViewModel.DataForm != null))
            {
                foreach (View oView in this.StackLayoutDataForm.Children)
                {
                    // Views that don't implement IPointDataBaseView are skipped. The reset flag is
                    // passed through: point updates pass false, while page-load messages and
                    // NeedUpdate pass true.
                    IPointDataBaseView B = oView as IPointDataBaseView;
                    if (B != null)
                    {
                        B.UpdateView(bReset);
                    }
                }
            }
        }

        /// <summary>
        /// Has an empty body, so a change of BindingContext rebuilds nothing and does not refresh
        /// m_oViewModel.
        /// </summary>
        private void OnPageBindingContextChanged(object sender, EventArgs e)
        {
            //Reserved 
        }

        /// <summary>
        /// Refreshes the existing views without reset; the form is not rebuilt, so views added or
        /// removed in the data form don't show until ResetDataForm runs.
        /// </summary>
        private void OnMessagingCenterPointUpdate(object oSender, MCNotifierInfoPointUpdate oInfo)
        {
            this.UpdateDataForm(false);
            this.UpdatePageHeader();
        }

        private void OnMessagingCenterPointPageLoad(object oSender, MCNotifierInfoPointPageLoad oInfo)
        {
            this.UpdateDataForm(true);
            this.UpdatePageHeader();
        }

        /// <summary>
        /// While a navigation is in progress the message is dropped. The note page is always pushed
        /// modally, unlike the chart and history pages, which use a modal push only on UWP.
        /// </summary>
        private async void OnMessagingCenterPointDataEditNote(object oSender, MCNotifierInfoPointDataEditNote oInfo)
        {
            if (NavigationUIService.IsNavigating() == false)
            {
                m_oViewModel.SaveOnDisappearing = false;
                await this.ExImpl.PushModalAsync(new EditNotePage(new EditNotePageViewModel(oInfo.Note)), false);
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of oInfo.ViewModel. A float parameter gets a new
        /// TrendChartVm that must load before its data can be checked, while FFT and time-waveform
        /// chart models arrive already built and only their HasData is checked.
        /// </summary>
        private async void OnMessagingCenterPointDataShowChart(object oSender, MCNotifierInfoPointDataShowChart oInfo)
        {
            if (NavigationUIService.IsNavigating() == false)
            {
                bool bHasData = false;

                PointDataParamFloatViewModel F = oInfo.ViewModel as PointDataParamFloatViewModel;
                if (F != null)
                {
                    TrendChartVm oTrendChartVm = new TrendChartVm();
                    // If Load returns false or finds no data, no page is pushed and the no-data
                    // alert below is shown.
                    if (await oTrendChartVm.Load(F))
                    {
                        if (oTrendChartVm.HasData)
                        {
                            bHasData = true;
                            m_oViewModel.SaveOnDisappearing = false;
                            // On UWP the chart page is pushed modally through ExImpl; on other
                            // platforms it is pushed onto the navigation stack.
                            if (Device.RuntimePlatform == Device.UWP)
                            {
                                await this.ExImpl.PushModalAsync(new TrendChartPage(oTrendChartVm), false).ConfigureAwait(false);
                            }
                            else
                            {
                                await Navigation.PushAsync(new TrendChartPage(oTrendChartVm)).ConfigureAwait(false);
                            }
                        }
                    }
                }
                else
                {
                    FftChartVm G = oInfo.ViewModel as FftChartVm;
                    if (G != null)
                    {
                        if (G.HasData)
                        {
                            bHasData = true;
                            m_oViewModel.SaveOnDisappearing = false;
                            if (Device.RuntimePlatform == Device.UWP)
                            {
                                await this.ExImpl.PushModalAsync(new FftChartPage(G), false).ConfigureAwait(false);
                            }
                            else
                            {
                                await Navigation.PushAsync(new FftChartPage(G)).ConfigureAwait(false);
                            }
                        }
                    }
                    else
                    {
                        TwfChartVm H = oInfo.ViewModel as TwfChartVm;
                        if (H != null)
                        {
                            if (H.HasData)
                            {
                                bHasData = true;
                                m_oViewModel.SaveOnDisappearing = false;
                                if (Device.RuntimePlatform == Device.UWP)
                                {
                                    await this.ExImpl.PushModalAsync(new TwfChartPage(H), false).ConfigureAwait(false);
                                }
                                else
                                {
                                    await Navigation.PushAsync(new TwfChartPage(H)).ConfigureAwait(false);
                                }
                            }
                        }
                    }
                }

                // Shown when the view model matched none of the three types, when the trend load
                // failed, or when the chosen chart has no data. None of these paths awaited with
                // ConfigureAwait(false), so the alert runs where the handler started.
                if (bHasData == false)
                {
                    await this.DisplayAlert(TeltaNorRes.IDS_PageTitle_Point, TeltaNorRes.IDS_Graph_NoData, TeltaNorRes.IDS_OK);
                }
            }
        }

        private async void OnMessagingCenterPointDataShowHistory(object oSender, MCNotifierInfoPointDataShowHistory oInfo)
        {
            if (NavigationUIService.IsNavigating() == false)
            {
                // Only parameter view models open the history page; any other type is ignored
                // without an alert.
                PointDataParamBaseViewModel oViewModel = oInfo.ViewModel as PointDataParamBaseViewModel;
                if (oViewModel != null)
                {
                    m_oViewModel.SaveOnDisappearing = false;
                    if (Device.RuntimePlatform == Device.UWP)
                    {
                        await this.ExImpl.PushModalAsync(new HistoryReadingPage(oViewModel), false).ConfigureAwait(false);
                    }
                    else
                    {
                        await Navigation.PushAsync(new HistoryReadingPage(oViewModel)).ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the navigation handlers, this one has no IsNavigating guard and always asks the
        /// question.
        /// </summary>
        private async void OnMessagingCenterPointDataConfirmCollect(object oSender, MCNotifierInfoPointDataConfirmCollect oInfo)
        {
            bool bYes = await this.DisplayAlert(oInfo.Title, oInfo.Prompt,
                TeltaNorRes.IDS_Yes, TeltaNorRes.IDS_No);

            // A reply is sent for either answer, so whoever waits on the ExecuteCollect message
            // always receives Yes or No.
            App oApp = Application.Current as App;
            oApp.OnMessagingCenterNotify(
                new MCNotifierInfoPointDataExecuteCollect(bYes
                ? MCNotifierInfoPointDataExecuteCollect.EnumReturnCode.Yes
                : MCNotifierInfoPointDataExecuteCollect.EnumReturnCode.No));
        }

        private async void OnMessagingCenterPointDataCollectProgress(object oSender, MCNotifierInfoPointDataCollectProgress oInfo)
        {
            // The popup shows only the message, with its cancel button and progress bar hidden.
            // This handler pushes it without animation and never removes it.
            ProgressPageViewModel oViewModel = new ProgressPageViewModel()
            {
                IsCancelVisible = false,
                IsProgressBarVisible = false,
                Message = oInfo.Message,
            };
            PopupPage oPage = new ProgressPage(oViewModel);
            await PopupNavigation.Instance.PushAsync(oPage, false);
        }

        /// <summary>
        /// The header view model is updated before PageHeaderView re-reads it. The view is
        /// refreshed even when BindingContext is not a PointPageViewModel.
        /// </summary>
        private void UpdatePageHeader()
        {
            PointPageViewModel oViewModel = this.BindingContext as PointPageViewModel;
            if (oViewModel != null)
            {
                oViewModel.PageHeader.Update();
            }

            this.PageHeaderView.UpdateView();
        }

        /// <summary>
        /// OnNavigateNotify()
        /// </summary>
        private void OnNavigateNotify()
        {
            // Forwards to the view model given to the constructor, not to the current
            // BindingContext.
            m_oViewModel.OnNavigateNotify();
        }

        /// <summary>
        /// Unlike the other refresh handlers, this one does not check for a view model or data
        /// form. It passes the message's input view to the stack layout's UpdateInputViews.
        /// </summary>
        private void OnMessagingCenterInputViewUpdate(object oSender, MCNotifierInfoInputViewUpdate oInfo)
        {
            this.StackLayoutDataForm.UpdateInputViews(oInfo.InputView);
        }
    }
}
