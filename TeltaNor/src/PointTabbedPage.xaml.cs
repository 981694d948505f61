/*
 * Runs the tabbed screen for one point. Three child tabs share a PointPageViewModel, and this page
 * turns toolbar clicks, the action sheet, scanner reads and MessagingCenter messages into calls on
 * that view model. Leaving a point always follows one path: CollectClose, then save or complete,
 * then the requested move, barcode jump or close. An alert popup or a validation picker can pause
 * that path, and a later message resumes it. Most command handlers take SemaphoreCommandIU with
 * Wait(0), so a click that arrives while another command runs is dropped rather than queued.
 * Result messages are subscribed just before a child page is pushed and unsubscribed first thing
 * in their handler, and SaveOnDisappearing is cleared before such pushes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using TeltaNor.ViewModel;
using static TeltaNor.ViewModel.PointPageViewModel;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.WindowsSpecific;
using Xamarin.Forms.Xaml;
using TabbedPage = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage;
using Application = Xamarin.Forms.Application;
using ToolbarPlacement = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.ToolbarPlacement;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointTabbedPage : ExTabbedPage
    {
        /// <summary>
        /// Tab positions. The values follow the order in which InitTabs adds the data, note and
        /// image pages to Children.
        /// </summary>
        public enum EnumPageTabPos
        {
            DataPage = 0,
            NotePage = 1,
            ImagePage = 2
        }

        /// <summary>
        /// The view model shared by this page and all three tabs. The constructor replaces this
        /// initial instance with the caller's, so every tab built in InitTabs binds to that one
        /// object.
        /// </summary>
        PointPageViewModel m_oViewModel = new PointPageViewModel();
        /// <summary>
        /// The data tab acts as the home tab. ResetTabs always returns to it after a point change,
        /// and OnActionNotify flags it for refresh when an action runs while another tab is shown.
        /// </summary>
        PointDataPage m_oDataPage;
        PointReadingNotePage m_oReadingNotePage;
        PointReadingImagePage m_oReadingImagePage;
        /// <summary>
        /// Set while OnMessagingCenterPointShowPopup runs its instruction/image sequence. A second
        /// show-popup request in that window is ignored, and ShowPointPopup starts nothing while it
        /// is set.
        /// </summary>
        bool m_bDisplayingPointPopup = false;
        /// <summary>
        /// DependencyService.Get returns null when no platform implementation is registered, so the
        /// NFC branch of InvokeBarcodeScan checks for null before using it.
        /// </summary>
        INfcScanner m_oNfcScanner = DependencyService.Get<INfcScanner>();
        /// <summary>
        /// True from construction until the first OnAppearing finishes, so the view model load and
        /// tab build happen once. Later appearances, such as returning from a pushed child page,
        /// only refresh the toolbar.
        /// </summary>
        bool m_bLoad = false;

        public PointTabbedPage(PointPageViewModel oViewModel)
        {
            InitializeComponent();

            // The page shows no back arrow. Leaving goes through the Close toolbar item or
            // OnBackButtonPressed, and both save or complete the point first.
            NavigationPage.SetHasBackButton(this, false);
            // Places the Android tab bar at the bottom of the screen.
            this.On<Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);

            // The binding context is the same instance the tabs receive later, so bindings in this
            // page's XAML and in every tab read one state.
            m_oViewModel = oViewModel;
            this.BindingContext = m_oViewModel;
            m_bLoad = true;
        }

        /// <summary>
        /// Rebuilds the three tabs from scratch around m_oViewModel. It is called from the first
        /// OnAppearing, after the view model has loaded, because each tab page is constructed
        /// against that loaded state.
        /// </summary>
        void InitTabs()
        {
            App oApp = Application.Current as App;
            // On Windows, header icons are switched off with zero size while Children is cleared
            // and refilled. They are turned back on at 32 by 32 once all three pages and their
            // icons are in place.
            this.On<Windows>().SetHeaderIconsEnabled(false);
            this.On<Windows>().SetHeaderIconsSize(new Size(0, 0));
            this.Children.Clear();
            // All three pages get the same view model instance, so an edit on any tab changes the
            // one point state that saving and completing later read.
            m_oDataPage = new PointDataPage(m_oViewModel);
            m_oReadingNotePage = new PointReadingNotePage(m_oViewModel);
            m_oReadingImagePage = new PointReadingImagePage(m_oViewModel);
            m_oDataPage.IconImageSource = "ic_dataentry_black.png";
            m_oReadingNotePage.IconImageSource = "ic_outline_comment_black.png";
            m_oReadingImagePage.IconImageSource = "ic_outline_insert_photo_black.png";
            // This Add order fixes the tab positions named in EnumPageTabPos: data 0, note 1,
            // image 2.
            this.Children.Add(m_oDataPage);
            this.Children.Add(m_oReadingNotePage);
            this.Children.Add(m_oReadingImagePage);
            this.On<Windows>().SetHeaderIconsEnabled(true);
            this.On<Windows>().SetHeaderIconsSize(new Size(32, 32));
        }

        /// <summary>
        /// Shows the data tab with a fresh form after the view model has moved to another point.
        /// Trace starting on the note tab: the note page gets Disappearing, CurrentPage becomes
        /// null, and the form is reset. Because null differs from the data page, the data page is
        /// then selected and gets Appearing. If the data tab is already current, both branches are
        /// skipped and only the form reset and navigate notice run.
        /// </summary>
        void ResetTabs()
        {
            if (CurrentPage != m_oDataPage)
            {
                // Disappearing and Appearing are raised by hand, so each tab sees a matching leave
                // and enter pair even though the tab is switched in code.
                CurrentPage?.SendDisappearing();
                CurrentPage = null;
            }

            // The reset runs while no tab, or the data tab, is current, and before the data page
            // is shown again.
            m_oDataPage.ResetDataForm();

            if (CurrentPage != m_oDataPage)
            {
                CurrentPage = m_oDataPage;
                CurrentPage?.SendAppearing();
            }

            // Tells the view model a navigation happened. This is the same notice the first
            // OnAppearing sends after the load.
            OnNavigateNotify();
        }

        /// <summary>
        /// This is an async void lifecycle override. The framework does not wait for it, so the
        /// rest of the method runs as each await completes, and exceptions are not caught here.
        /// </summary>
        protected override async void OnAppearing()
        {
            App oApp = Application.Current as App;
            if (m_bLoad)
            {
                // The progress popup appears only when the app requests it. Its update message
                // later sends the point-load notice that opens the instruction or image popups
                // (see OnMessagingCenterProgressMsgPageUpdate).
                if (oApp.ShowPointPageLoadProgress)
                {
                    // Subscribed before the popup is pushed, so an update sent during the load
                    // still reaches this page.
                    MessagingCenter.Subscribe<MCNotifierProgressMsgPageUpdate, MCNotifierInfoProgressMsgPageUpdate>(this, MCNotifierInfoProgressMsgPageUpdate.NotifierID.ToString(), OnMessagingCenterProgressMsgPageUpdate);
                    ProgressMsgPageViewModel oProgressMsgPageViewModel = new ProgressMsgPageViewModel() { Message = string.Format(TeltaNorRes.IDS_Progress_PointDataPage_Loading, Environment.NewLine) };
                    await PopupNavigation.Instance.PushAsync(new ProgressMsgPage(oProgressMsgPageViewModel), false);
                }

                // Load must finish before InitTabs runs, because each tab page is built from the
                // loaded view model.
                await m_oViewModel.Load();
                InitTabs();
                // The first tab is selected in code with an explicit Appearing, the same way
                // ResetTabs selects it on later point changes.
                CurrentPage = m_oDataPage;
                CurrentPage?.SendAppearing();
            }
            base.OnAppearing();

            // These three subscriptions last only while the page is on screen, because
            // OnDisappearing removes them. While a child page covers this one, this page does not
            // react to toolbar, load or alert messages.
            MessagingCenter.Subscribe<MCNotifierPointPageToolbarUpdate, MCNotifierInfoPointPageToolbarUpdate>(this, MCNotifierInfoPointPageToolbarUpdate.NotifierID.ToString(), OnMessagingCenterPointPageToolbarUpdated);
            MessagingCenter.Subscribe<MCNotifierPointLoad, MCNotifierInfoPointLoad>(this, MCNotifierInfoPointLoad.NotifierID.ToString(), OnMessagingCenterPointLoad);
            MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);

            // On the first appearance, the navigate notice is sent and m_bLoad is cleared. On any
            // later appearance, only the toolbar is rebuilt, so its items match the current view
            // model state.
            if (m_bLoad)
            {
                OnNavigateNotify();
                m_bLoad = false;
            }
            else
            {
                ResetToolbarItems();
            }

            // Publishes the view model on the app. OnDisappearing clears this reference only when
            // it saves, not when a child page is pushed over this one.
            oApp.PointPage = m_oViewModel;
            // Subscribed before the pending reading is replayed, so the replay below reaches
            // OnMessageCenterBarcodeReading.
            MessagingCenter.Subscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString(), OnMessageCenterBarcodeReading);
            // A barcode read that the app held while no point page was listening is sent once
            // more. It is then cleared, so a later appearance does not repeat it.
            if (null != oApp.BarcodeReadingEx)
            {
                oApp.OnMessagingCenterNotify(new MCNotifierInfoBarcodeReading(oApp.BarcodeReadingEx));
                oApp.BarcodeReadingEx = null;
            }

            // When the device scan button is enabled, the embedded scanner is started if it can
            // start and then asked for a read. OnDisappearing stops it again.
            if(AppReg.EnableDeviceScanButton)
            {
                if (null != oApp.AppEmbeddedBarcodeScanner && oApp.AppEmbeddedBarcodeScanner.CanStart)
                {
                    // Start is awaited before CanRequestScan is checked, so the request is made
                    // against a scanner that has already started.
                    await oApp.AppEmbeddedBarcodeScanner.Start();
                }
                if (null != oApp.AppEmbeddedBarcodeScanner && oApp.AppEmbeddedBarcodeScanner.CanRequestScan)
                {
                    oApp.AppEmbeddedBarcodeScanner.RequestScan();
                }
            }

            // Frees the navigation UI lock if it is held. The instruction, image and alert pushes
            // call GetNavigationUILock, and they can only take the lock once it is free.
            if(NavigationUIService.IsNavigating())
            {
                NavigationUIService.ReleaseNavigationUILock();
            }
        }

        /// <summary>
        /// Saves the point when the page really leaves. Before pushing a child page, the page sets
        /// SaveOnDisappearing to false. That disappearance then skips the save and sets the flag
        /// back to true, so the next disappearance saves again.
        /// </summary>
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            // BreakOnAssert is turned back on here. InvokeBarcodeScan turns it off before opening
            // the camera scanner.
            App.BreakOnAssert = true;
            MessagingCenter.Unsubscribe<MCNotifierPointPageToolbarUpdate, MCNotifierInfoPointPageToolbarUpdate>(this, MCNotifierInfoPointPageToolbarUpdate.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPointLoad, MCNotifierInfoPointLoad>(this, MCNotifierInfoPointLoad.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
            App oApp = Application.Current as App;
            if (m_oViewModel.SaveOnDisappearing)
            {
                // Saves only if the point is dirty, passing false on to Save (see PointSave), and
                // then drops the app's PointPage reference.
                await PointSave(false);
                oApp.PointPage = null;
            }
            else
            {
                m_oViewModel.SaveOnDisappearing = true;
            }
            // Barcode reads stop reaching this page, and the embedded scanner is stopped if it
            // reports that it can stop.
            MessagingCenter.Unsubscribe<MCNotifierBarcodeReading, MCNotifierInfoBarcodeReading>(this, MCNotifierInfoBarcodeReading.NotifierID.ToString());
            if (AppReg.EnableDeviceScanButton)
            {
                if (null != oApp.AppEmbeddedBarcodeScanner && oApp.AppEmbeddedBarcodeScanner.CanStop)
                {
                    oApp.AppEmbeddedBarcodeScanner.Stop();
                }
            }
            // On Android, a route hierarchy refresh notice is sent on every disappearance,
            // including when a child page is pushed.
            if(Device.RuntimePlatform == Device.Android)
            {
                oApp.OnMessagingCenterNotify(new MCNotifierInfoRouteHierPageRefresh());
            }
        }

        /// <summary>
        /// Any toolbar-update message rebuilds the items through ResetToolbarItems, so the view
        /// model can ask for a toolbar refresh from outside this page.
        /// </summary>
        void OnMessagingCenterPointPageToolbarUpdated(object oSender, MCNotifierInfoPointPageToolbarUpdate oInfo)
        {
            ResetToolbarItems();
        }

        /// <summary>
        /// The point-load notice starts the instruction/image popup sequence.
        /// </summary>
        void OnMessagingCenterPointLoad(object oSender, MCNotifierInfoPointLoad oInfo)
        {
            ShowPointPopup();
        }
        /// <summary>
        /// Acts on the first progress update only: it unsubscribes, sends the point-load notice,
        /// and clears ShowPointPageLoadProgress so later loads do not show the progress popup
        /// again.
        /// </summary>
        void OnMessagingCenterProgressMsgPageUpdate(object oSender, MCNotifierInfoProgressMsgPageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierProgressMsgPageUpdate, MCNotifierInfoProgressMsgPageUpdate>(this, MCNotifierInfoProgressMsgPageUpdate.NotifierID.ToString());
            App oApp = Application.Current as App;
            oApp.OnMessagingCenterNotify(new MCNotifierInfoPointLoad());
            if (oApp.ShowPointPageLoadProgress)
            {
                oApp.ShowPointPageLoadProgress = false;
            }
        }

        /// <summary>
        /// Shows an alert requested by message. The subscription exists while the page is visible,
        /// and the NFC branch of InvokeBarcodeScan also makes it.
        /// </summary>
        async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
        {
            await DisplayAlert(oInfo.Title, oInfo.Message, oInfo.Cancel);
        }

        /// <summary>
        /// Returns true when there is nothing to save; otherwise returns the view model's save
        /// result. Both callers in this page pass false, and that flag is handed on to Save.
        /// </summary>
        async Task<bool> PointSave(bool bValidate = true)
        {
            bool bRet = true;
            if (m_oViewModel.IsDirty)
            {
                bRet = await m_oViewModel.Save(bValidate);
            }
            return bRet;
        }

        /// <summary>
        /// Decides whether the pending close, move or barcode jump may run now, returning true only
        /// when the point was saved or completed and no alert was shown. For an incomplete point,
        /// Complete runs. If it succeeds and an alert is shown, the result is false and the alert's
        /// leave message resumes the action later. If Complete fails, the validation-error picker
        /// opens and the result is false. A point that is not incomplete is simply saved.
        /// </summary>
        async Task<bool> PointSaveComplete(PointPageViewModel.EnumToolbarItemPriority eToolbarAction, object oData = null)
        {
            bool bRet = false;

            if (m_oViewModel.IsCollectionStateIncompleted)
            {
                bRet = await m_oViewModel.Complete();
                if (bRet)
                {
                    // The alert page carries the action and its data, so
                    // OnMessagingCenterPointLeave can run the action after the user answers.
                    if (await ShowPointAlert(eToolbarAction, oData))
                    {
                        // False tells the caller to stop here; from now on the action continues
                        // only through the alert's leave message.
                        bRet = false;
                    }
                }
                else
                {
                    // Subscribed before the picker is pushed. The picker's result returns to
                    // OnMessagingCenterPickerPageUpdate with this action as its caller ID.
                    MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);
                    PickerPageViewModel oPickerPageVewModel = m_oViewModel.GetValidationErrorActionPickerPageViewModel(eToolbarAction);
                    await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageVewModel), false);
                }
            }
            else
            {
                bRet = await PointSave(false);
            }

            return bRet;
        }

        /// <summary>
        /// Handles picker results from two sources, told apart by the type of CallerID. From
        /// PointSaveComplete, CallerID is a toolbar action priority and Data a validation-error
        /// action. From ToolBarItemExecuteBarcode, CallerID is a barcode-reading notifier,
        /// CallerData the code and Data the chosen route folder. Any non-OK return calls
        /// CollectOpen. If the semaphore is busy, the result is dropped.
        /// </summary>
        async void OnMessagingCenterPickerPageUpdate(object oSender, MCNotifierInfoPickerPageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString());
            // Wait(0) never blocks; it takes the semaphore only if it is free. The release in
            // finally runs only while the count shows the semaphore taken, so the count does not
            // rise past one if it was released during the awaits.
            if (m_oViewModel.SemaphoreCommandIU.Wait(0))
            {
                try
                {
                    if (MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
                    {
                        if (oInfo.CallerID is PointPageViewModel.EnumToolbarItemPriority oToolbarItemPriority &&
                        oInfo.Data is PointPageViewModel.EnumValidationErrorAction eValidationErrorAction)
                        {
                            // When skipped points need a note and the user chose NoOp, the note is
                            // collected first. OnMessagingCenterEditNotePageUpdate then stores the
                            // note and runs OnValidationErrorAction with the same action and
                            // choice.
                            if (AppReg.SkippedPointNoteRequired && PointPageViewModel.EnumValidationErrorAction.NoOp == eValidationErrorAction)
                            {
                                MessagingCenter.Subscribe<MCNotifierPointShowSkippedNotes, MCNotifierInfoPointShowSkippedNotes>(this, MCNotifierInfoPointShowSkippedNotes.NotifierID.ToString(), OnMessagingCenterPointShowSkippedNotes);
                                (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointShowSkippedNotes(oToolbarItemPriority, eValidationErrorAction));
                            }
                            else
                            {
                                await OnValidationErrorAction(oToolbarItemPriority, eValidationErrorAction);
                            }
                        }
                        else if (oInfo.CallerID is EnumMCNotifier enumMessageCenterNotifier)
                        {
                            if (EnumMCNotifier.BarcodeReading == enumMessageCenterNotifier)
                            {
                                // CallerData carries the scanned barcode, and Data carries the
                                // route folder picked in the picker.
                                if (oInfo.CallerData is string strBarcode && oInfo.Data is string strRouteFolder)
                                {
                                    if (await m_oViewModel.SearchBarcode(strBarcode, strRouteFolder))
                                    {
                                        // The app's route folder is set only after the search
                                        // found the barcode in that folder. The tabs are then
                                        // reset to show the point that was found.
                                        App.SetAppRouteFolder(strRouteFolder);
                                        ResetTabs();
                                    }
                                    else
                                    {
                                        (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_Barcode_BarcodeSearch, string.Format(TeltaNorRes.IDS_Barcode_BarcodeNotFound, strBarcode), TeltaNorRes.IDS_OK));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A non-OK picker return reopens collection. This is the counterpart of
                        // the CollectClose that every leaving path calls before the
                        // save-or-complete step.
                        await m_oViewModel.CollectOpen();
                    }
                }
                catch (Exception oError)
                {
                    App.Logger.LogException(oError);
                }
                finally
                {
                    if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                    {
                        m_oViewModel.SemaphoreCommandIU.Release();
                    }
                }
            }
        }

        /// <summary>
        /// Acts once: it swaps its own subscription for the edit-note result, then opens the note
        /// editor modally over this page. CallerID and Data travel inside the editor's view model,
        /// so the result can name the action that asked for the note.
        /// </summary>
        async void OnMessagingCenterPointShowSkippedNotes(Object oSender, MCNotifierInfoPointShowSkippedNotes oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierPointShowSkippedNotes, MCNotifierInfoPointShowSkippedNotes>(this, MCNotifierInfoPointShowSkippedNotes.NotifierID.ToString());
            MessagingCenter.Subscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString(), OnMessagingCenterEditNotePageUpdate);
            // The modal push makes this page disappear. Clearing the flag stops OnDisappearing
            // from saving the point at that moment.
            m_oViewModel.SaveOnDisappearing = false;
            await PushModalAsync(new EditNotePage(new EditNotePageViewModel(m_oViewModel.ReadingNote, true, TeltaNorRes.IDS_ValidationError_SkippedPointsNotes, oInfo.CallerID, oInfo.Data)), false);
        }

        /// <summary>
        /// Acts only on an OK result whose CallerID is an action priority. Skip: store the note,
        /// skip, notify. SkipAll: store the note only if SkipAll with it succeeds. Otherwise, a
        /// NoOp validation action in Data stores the note and resumes the action through
        /// OnValidationErrorAction. A Skip request from OnActionSkip arrives with null Data, so
        /// after its branch the final pattern match fails and nothing more runs.
        /// </summary>
        async void OnMessagingCenterEditNotePageUpdate(object oSender, MCNotifierInfoEditNotePageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString());
            if (MCNotifierInfoEditNotePageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                if (oInfo.CallerID is PointPageViewModel.EnumToolbarItemPriority oToolbarItemPriority)
                {
                    if (m_oViewModel.SemaphoreCommandIU.Wait(0))
                    {
                        try
                        {
                            if (PointPageViewModel.EnumToolbarItemPriority.Skip == oToolbarItemPriority)
                            {
                                // The note is stored before Skip runs, so the view model already
                                // holds it when the skip happens.
                                m_oViewModel.ReadingNote = oInfo.Note; 
                                m_oViewModel.Skip();
                                OnActionNotify();
                            }
                            if (PointPageViewModel.EnumToolbarItemPriority.SkipAll == oToolbarItemPriority)
                            {
                                if (await m_oViewModel.SkipAll(oInfo.Note))
                                {
                                    m_oViewModel.ReadingNote = oInfo.Note;
                                    OnActionNotify();
                                }
                            }
                            else if (oInfo.Data is PointPageViewModel.EnumValidationErrorAction eValidationErrorAction)
                            {
                                if (PointPageViewModel.EnumValidationErrorAction.NoOp == eValidationErrorAction)
                                {
                                    m_oViewModel.ReadingNote = oInfo.Note;
                                    await OnValidationErrorAction(oToolbarItemPriority, eValidationErrorAction);
                                }
                            }                                   
                        }
                        catch (Exception oError)
                        {
                            App.Logger.LogException(oError);
                        }
                        finally
                        {
                            if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                            {
                                m_oViewModel.SemaphoreCommandIU.Release();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The view model applies the validation-error action the user chose. When that reports
        /// success, the interrupted toolbar action runs through ToolBarItemExecute.
        /// </summary>
        async Task OnValidationErrorAction(PointPageViewModel.EnumToolbarItemPriority eToolbarItemPriority, PointPageViewModel.EnumValidationErrorAction eAction)
        {
            if (await m_oViewModel.OnValidationErrorAction(eAction))
            {
                await ToolBarItemExecute(eToolbarItemPriority);
            }
        }

        /// <summary>
        /// Returning true tells Xamarin.Forms the back press is handled, so no default pop happens.
        /// Instead a page-close notice is sent, and OnMessagingCenterPageClose runs OnClose, which
        /// saves or completes before leaving.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (m_oViewModel.SemaphoreCommandIU.Wait(0))
            {
                try
                {
                    // Subscribed just before the notice is sent, so this page receives its own
                    // close request.
                    MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);
                    (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
                }
                catch (Exception oError)
                {
                    App.Logger.LogException(oError);
                }
                finally
                {
                    if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                    {
                        m_oViewModel.SemaphoreCommandIU.Release();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// These six click handlers only forward to the OnAction methods that the action sheet in
        /// OnToolbarItemAction also calls. None of the six takes the command semaphore.
        /// </summary>
        async void OnToolbarItemPointImageClicked(object sender, EventArgs args)
        {
            await OnActionPointImage();
        }

        async void OnToolbarItemWorkReqClicked(object sender, EventArgs args)
        {
            await OnActionWorkReq();
        }

        async void OnToolbarItemWorkHistClicked(object sender, EventArgs args)
        {
            await OnActionWorkHist();
        }

        async void OnToolbarItemPointInstructionClicked(object sender, EventArgs args)
        {
            await OnActionPointInstruction();
        }

        async void OnToolbarItemExternalDocClicked(object sender, EventArgs args)
        {
            await OnActionExternalDoc();
        }

        async void OnToolbarItemThermoImageClicked(object sender, EventArgs args)
        {
            await OnActionThermoImage();
        }

        /// <summary>
        /// Handles the external-document filename page's result once. On OK, the file name is
        /// stored on the view model and the data tab is marked for refresh.
        /// </summary>
        void OnMessagingCenterExtDocFilenamePageUpdate(object oSender, MCNotifierInfoExtDocFilenamePageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierExtDocFilenamePageUpdate, MCNotifierInfoExtDocFilenamePageUpdate>(this, MCNotifierInfoExtDocFilenamePageUpdate.NotifierID.ToString());
            if(MCNotifierInfoExtDocFilenamePageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                m_oViewModel.SetExternalDocument(oInfo.Filename);
                OnActionNotify();
            }
        }

        /// <summary>
        /// Handles the ThermImage page's result once. On OK, its document type, file name and data
        /// are stored through SetExternalDocument, and the view is notified.
        /// </summary>
        void OnMessagingCenterThermoImagePageUpdate(object oSender, MCNotifierInfoThermoImagePageUpdate oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierThermoImagePageUpdate, MCNotifierInfoThermoImagePageUpdate>(this, MCNotifierInfoThermoImagePageUpdate.NotifierID.ToString());
            if (MCNotifierInfoThermoImagePageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                m_oViewModel.SetExternalDocument(oInfo.DocType, oInfo.Filename, oInfo.DocData);
                OnActionNotify();
            }
        }
        /// <summary>
        /// Runs OnClose under the command semaphore. A click while another command holds the
        /// semaphore is ignored.
        /// </summary>
        async void OnToolBarItemCloseClicked(object sender, EventArgs args)
        {
            if (m_oViewModel.SemaphoreCommandIU.Wait(0))
            {
                try
                {
                    await OnClose();
                }
                catch (Exception oError)
                {
                    App.Logger.LogException(oError);
                }
                finally
                {
                    if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                    {
                        m_oViewModel.SemaphoreCommandIU.Release();
                    }
                }
            }
        }

        /// <summary>
        /// Reached from the notice sent by OnBackButtonPressed. It acts once and does not take the
        /// semaphore itself.
        /// </summary>
        async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
        {
            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());
            await OnClose();
        }

        /// <summary>
        /// The leaving path for close: close collection, save or complete with Close as the pending
        /// action, and pop the page only if that returned true. When an alert or picker makes the
        /// result false, the page stays open, and the alert's leave message or the picker result
        /// can finish the close later through ToolBarItemExecute.
        /// </summary>
        async Task<bool> OnClose()
        {
            // Collection is closed before PointSaveComplete checks IsCollectionStateIncompleted. A
            // non-OK picker result later reopens it with CollectOpen.
            await m_oViewModel.CollectClose();
            bool bRet = await PointSaveComplete(PointPageViewModel.EnumToolbarItemPriority.Close, null);
            if (bRet)
            {
                await ToolBarItemExecuteClose();
            }
            return bRet;
        }

        async void OnToolBarItemSkipClicked(object sender, EventArgs args)
        {
            await OnActionSkip();
        }

        async void OnToolBarItemSkipAllClicked(object sender, EventArgs args)
        {
            await OnActionSkipAll();
        }

        async void OnToolBarItemResumeClicked(object sender, EventArgs args)
        {
            await OnActionResume();
        }

        async void OnToolBarItemResetClicked(object sender, EventArgs args)
        {
            await OnActionReset();
        }

        async void OnToolBarItemFillClicked(object sender, EventArgs args)
        {
            await OnActionFill();
        }

        /// <summary>
        /// Guarded twice: the view model must allow the move, and the semaphore must be free. It
        /// then runs the same close, save-or-complete, act sequence as OnClose, with MovePrev as
        /// the action that an alert or picker can resume.
        /// </summary>
        async void OnToolBarItemMovePrevClicked(object sender, EventArgs args)
        {
            if (m_oViewModel.CanExecuteToolBarItemMovePrev())
            {
                if (m_oViewModel.SemaphoreCommandIU.Wait(0))
                {
                    try
                    {
                        await m_oViewModel.CollectClose();
                        if (await PointSaveComplete(PointPageViewModel.EnumToolbarItemPriority.MovePrev))
                        {
                            await ToolBarItemExecuteMovePrev();
                        }
                    }
                    catch (Exception oError)
                    {
                        App.Logger.LogException(oError);
                    }
                    finally
                    {
                        if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                        {
                            m_oViewModel.SemaphoreCommandIU.Release();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as the MovePrev handler, with MoveNext as the action that can be resumed.
        /// </summary>
        async void OnToolBarItemMoveNextClicked(object sender, EventArgs args)
        {
            if (m_oViewModel.CanExecuteToolBarItemMoveNext())
            {
                if (m_oViewModel.SemaphoreCommandIU.Wait(0))
                {
                    try
                    {
                        await m_oViewModel.CollectClose();
                        if (await PointSaveComplete(PointPageViewModel.EnumToolbarItemPriority.MoveNext))
                        {
                            await ToolBarItemExecuteMoveNext();
                        }
                    }
                    catch (Exception oError)
                    {
                        App.Logger.LogException(oError);
                    }
                    finally
                    {
                        if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                        {
                            m_oViewModel.SemaphoreCommandIU.Release();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the scanner chosen in settings. The read itself arrives later through
        /// OnMessageCenterBarcodeReading.
        /// </summary>
        async void OnToolBarItemBarcodeClicked(object sender, EventArgs args)
        {
            if (m_oViewModel.SemaphoreCommandIU.Wait(0))
            {
                try
                {
                    await InvokeBarcodeScan();
                }
                catch (Exception oError)
                {
                    App.Logger.LogException(oError);
                }
                finally
                {
                    if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                    {
                        m_oViewModel.SemaphoreCommandIU.Release();
                    }
                }
            }
        }

        /// <summary>
        /// Handles barcode-reading messages from every scanner type in the same way. Only a
        /// successful, non-empty, accepted read acts on the point: it closes collection, saves or
        /// completes with the barcode as pending data, and then jumps to the point for that code.
        /// </summary>
        async void OnMessageCenterBarcodeReading(object oSender, MCNotifierInfoBarcodeReading oInfo)
        {
            bool bLocked = false;
            try
            {
                App.BreakOnAssert = true;

                if (bLocked = m_oViewModel.SemaphoreCommandIU.Wait(0))
                {
                    if (MCNotifierInfoBarcodeReading.EnumResultCode.Success == oInfo.ResultCode &&
                    !string.IsNullOrEmpty(oInfo.BarcodeID) &&
                    oInfo.IsAcceptedScan())
                    {
                        await m_oViewModel.CollectClose();
                        // The barcode ID is passed as the pending data. If an alert pauses the
                        // jump, the alert's leave message can still hand the ID to
                        // ToolBarItemExecuteBarcode.
                        if (await PointSaveComplete(PointPageViewModel.EnumToolbarItemPriority.Barcode, oInfo.BarcodeID))
                        {
                            await ToolBarItemExecuteBarcode(oInfo.BarcodeID);
                        }
                    }
                }
            }
            catch (Exception oError)
            {
                App.Logger.LogException(oError);
            }
            finally
            {
                // The release runs only when this handler took the semaphore, so a semaphore held
                // by another handler is left alone.
                if (bLocked && m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                {
                    m_oViewModel.SemaphoreCommandIU.Release();
                }
                // This runs in finally, so a new read is requested after every message, including
                // one dropped because the semaphore was busy or the read was rejected.
                if (AppReg.EnableDeviceScanButton)
                {
                    App oApp = Application.Current as App;
                    if (null != oApp.AppEmbeddedBarcodeScanner && oApp.AppEmbeddedBarcodeScanner.CanRequestScan)
                    {
                        oApp.AppEmbeddedBarcodeScanner.RequestScan();
                    }
                }
            }
        }

        /// <summary>
        /// Runs an action that was paused by an alert or a validation step. Only Close, MovePrev,
        /// MoveNext and Barcode do anything, and oData is used only for Barcode. Any other priority
        /// falls to default and does nothing.
        /// </summary>
        async Task ToolBarItemExecute(PointPageViewModel.EnumToolbarItemPriority eToolbarAction, object oData = null)
        {
            switch (eToolbarAction)
            {
                case PointPageViewModel.EnumToolbarItemPriority.Close:
                    await ToolBarItemExecuteClose();
                    break;
                case PointPageViewModel.EnumToolbarItemPriority.MovePrev:
                    await ToolBarItemExecuteMovePrev();
                    break;
                case PointPageViewModel.EnumToolbarItemPriority.MoveNext:
                    await ToolBarItemExecuteMoveNext();
                    break;
                case PointPageViewModel.EnumToolbarItemPriority.Barcode:
                    await ToolBarItemExecuteBarcode(oData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The pop depends on the platform: iOS pops the navigation stack, Android uses ExPopAsync,
        /// and every other platform pops a modal page. Nothing runs after the ConfigureAwait(false)
        /// awaits in this method.
        /// </summary>
        async Task ToolBarItemExecuteClose()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    await Navigation.PopAsync().ConfigureAwait(false);
                    break;
                case Device.Android:
                    await ExPopAsync(true);
                    break;
                default:
                    await Navigation.PopModalAsync().ConfigureAwait(false);
                    break;
            }
        }

        /// <summary>
        /// The tabs are reset only when the view model reports that it moved; otherwise they stay
        /// as they are.
        /// </summary>
        async Task ToolBarItemExecuteMovePrev()
        {
            if (await m_oViewModel.MovePrev())
            {
                ResetTabs();
            }
        }

        async Task ToolBarItemExecuteMoveNext()
        {
            if (await m_oViewModel.MoveNext())
            {
                ResetTabs();
            }
        }

        /// <summary>
        /// When OnBarcodeScanned returns true, the tabs reset to the new point. Otherwise the view
        /// model may build a route picker for the code, whose result goes to the barcode branch of
        /// OnMessagingCenterPickerPageUpdate. If no picker model comes back, a not-found alert is
        /// sent. Data that is not a string does nothing.
        /// </summary>
        async Task ToolBarItemExecuteBarcode(object oData)
        {
            if (oData is string strBarcode)
            {
                if (await m_oViewModel.OnBarcodeScanned(strBarcode))
                {
                    ResetTabs();
                }
                else
                {
                    PickerPageViewModel oPickerPageViewModel = await m_oViewModel.GetSearchBarcodeRoutePickerPageViewModel(strBarcode, MCNotifierInfoBarcodeReading.NotifierID);
                    if (null != oPickerPageViewModel)
                    {
                        MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);
                        // The method ends after this push, so no later code needs to resume on the
                        // UI thread.
                        await PopupNavigation.Instance.PushAsync(new PickerPage(oPickerPageViewModel), false).ConfigureAwait(false);
                    }
                    else
                    {
                        (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_Barcode_BarcodeSearch, string.Format(TeltaNorRes.IDS_Barcode_BarcodeNotFound, strBarcode), TeltaNorRes.IDS_OK));
                    }
                }
            }
        }

        /// <summary>
        /// Sets NeedUpdate on the data tab when another tab is current, then passes the notice on
        /// to the view model.
        /// </summary>
        void OnActionNotify()
        {
            if(CurrentPage != m_oDataPage)
            {
                m_oDataPage.NeedUpdate = true;
            }
            m_oViewModel.OnActionNotify();
        }

        /// <summary>
        /// Handles one popup request per subscription. For an Instruction request, it shows the
        /// instruction; if image display is on, it passes Image as the next popup and resubscribes
        /// so a later Image request reaches this handler. With no instruction or no UI lock, it
        /// falls back to the image. With instructions off but images on, it shows the image
        /// directly. An Image request shows the image only.
        /// </summary>
        async void OnMessagingCenterPointShowPopup(object oSender, MCNotifierInfoPointShowPopup oInfo)
        {
            // A held UI lock is freed first, so the GetNavigationUILock calls below can succeed.
            if (NavigationUIService.IsNavigating())
            {
                NavigationUIService.ReleaseNavigationUILock();
            }

            if (!m_bDisplayingPointPopup)
            {
                m_bDisplayingPointPopup = true;
                bool bTryOpenImage = false;
                // Unsubscribes at once. A follow-up request arrives only if the instruction branch
                // subscribes again.
                MessagingCenter.Unsubscribe<MCNotifierPointShowPopup, MCNotifierInfoPointShowPopup>(this, MCNotifierInfoPointShowPopup.NotifierID.ToString());
                switch (oInfo.PopupPageID)
                {
                    case MCNotifierInfoPointShowPopup.EnumPopupPageID.Instruction:
                        if (AppReg.DisplayInstructions)
                        {
                            PointInstructionViewModel oPointInstructionViewModel = await m_oViewModel.LoadPointInstruction();
                            if (oPointInstructionViewModel.HasInstruction && NavigationUIService.GetNavigationUILock())
                            {
                                MCNotifierInfoPointShowPopup.EnumPopupPageID ePopupPageId = MCNotifierInfoPointShowPopup.EnumPopupPageID.None;
                                if (AppReg.DisplayImage)
                                {
                                    ePopupPageId = MCNotifierInfoPointShowPopup.EnumPopupPageID.Image;
                                    MessagingCenter.Subscribe<MCNotifierPointShowPopup, MCNotifierInfoPointShowPopup>(this, MCNotifierInfoPointShowPopup.NotifierID.ToString(), OnMessagingCenterPointShowPopup);
                                }
                                // Each modal push clears SaveOnDisappearing first, so covering
                                // this page does not save the point.
                                m_oViewModel.SaveOnDisappearing = false;
                                await PushModalAsync(new PointInstructionPage(oPointInstructionViewModel, ePopupPageId), true);
                            }
                            else
                            {
                                bTryOpenImage = true;
                            }
                        }
                        else if (AppReg.DisplayImage)
                        {
                            PointImageViewModel oPointImageViewModel = await m_oViewModel.LoadPointImage();
                            if (oPointImageViewModel.HasImage && NavigationUIService.GetNavigationUILock())
                            {
                                m_oViewModel.SaveOnDisappearing = false;
                                await PushModalAsync(new PointImagePage(oPointImageViewModel, MCNotifierInfoPointShowPopup.EnumPopupPageID.None), true);
                            }
                        }
                        break;
                    case MCNotifierInfoPointShowPopup.EnumPopupPageID.Image:
                        bTryOpenImage = true;
                        break;
                }

                // Reached from an Image request, or from an Instruction request that found no
                // instruction or could not take the lock.
                if (bTryOpenImage && AppReg.DisplayImage)
                {
                    PointImageViewModel oPointImageViewModel = await m_oViewModel.LoadPointImage();
                    if (oPointImageViewModel.HasImage && NavigationUIService.GetNavigationUILock())
                    {
                        m_oViewModel.SaveOnDisappearing = false;
                        await PushModalAsync(new PointImagePage(oPointImageViewModel, MCNotifierInfoPointShowPopup.EnumPopupPageID.None), true);
                    }
                }

                // Cleared once the push completes, not when the popup page is closed.
                m_bDisplayingPointPopup = false;
            }
        }

        /// <summary>
        /// Starts the popup sequence with an Instruction request when instructions or images are
        /// enabled. Nothing happens while a sequence is already running.
        /// </summary>
        void ShowPointPopup()
        {
            if (!m_bDisplayingPointPopup)
            {
                if (AppReg.DisplayInstructions || AppReg.DisplayImage)
                {
                    MessagingCenter.Subscribe<MCNotifierPointShowPopup, MCNotifierInfoPointShowPopup>(this, MCNotifierInfoPointShowPopup.NotifierID.ToString(), OnMessagingCenterPointShowPopup);
                    (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointShowPopup(MCNotifierInfoPointShowPopup.EnumPopupPageID.Instruction));
                }
            }
        }

        /// <summary>
        /// Returns true only when an alert page was pushed. That requires alerts to be enabled, an
        /// alarm status of caution or critical, a loaded alert with content, and the navigation
        /// lock. The pending action and its data then travel with the alert and are resumed through
        /// OnMessagingCenterPointLeave.
        /// </summary>
        async Task<bool> ShowPointAlert(PointPageViewModel.EnumToolbarItemPriority eToolbarAction, object oData = null)
        {
            bool bPointAlertDisplayed = false;
            if (AppReg.DisplayAlert)
            {
                if (m_oViewModel.IsAlarmStatusCaution || m_oViewModel.IsAlarmStatusCritical)
                {
                    PointAlertViewModel oPointAlertViewModel = await m_oViewModel.LoadPointAlert();
                    if (oPointAlertViewModel.HasAlert && NavigationUIService.GetNavigationUILock())
                    {
                        bPointAlertDisplayed = true;
                        MessagingCenter.Subscribe<MCNotifierPointLeave, MCNotifierInfoPointLeave>(this, MCNotifierInfoPointLeave.NotifierID.ToString(), OnMessagingCenterPointLeave);
                        m_oViewModel.SaveOnDisappearing = false;
                        await PopupNavigation.Instance.PushAsync(new PointAlertPage(oPointAlertViewModel, eToolbarAction, oData), false);
                    }
                }
            }

            return bPointAlertDisplayed;
        }

        /// <summary>
        /// Handles the alert page's answer once. OK runs the paused action with its data; any other
        /// result leaves the point open and notifies the view model. If the semaphore is busy, the
        /// answer is dropped.
        /// </summary>
        async void OnMessagingCenterPointLeave(object oSender, MCNotifierInfoPointLeave oInfo)
        {
            if (NavigationUIService.IsNavigating())
            {
                NavigationUIService.ReleaseNavigationUILock();
            }
            MessagingCenter.Unsubscribe<MCNotifierPointLeave, MCNotifierInfoPointLeave>(this, MCNotifierInfoPointLeave.NotifierID.ToString());
            if (m_oViewModel.SemaphoreCommandIU.Wait(0))
            {
                try
                {
                    if (MCNotifierInfoPointLeave.EnumResultCode.OK == oInfo.ResultCode)
                    {
                        await ToolBarItemExecute(oInfo.ToolbarAction, oInfo.Data);
                    }
                    else
                    {
                        OnActionNotify();
                    }
                }
                catch (Exception oError)
                {
                    App.Logger.LogException(oError);
                }
                finally
                {
                    if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                    {
                        m_oViewModel.SemaphoreCommandIU.Release();
                    }
                }
            }
        }

        /// <summary>
        /// Branches on the soft-button scanner type setting, comparing each type in turn; an
        /// unmatched type does nothing. NFC also needs a scanner implementation to be present.
        /// </summary>
        async Task InvokeBarcodeScan()
        {
            if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Wedge))
            {
                // The Wedge type shows a BarcodePage popup.
                await PopupNavigation.Instance.PushAsync(new BarcodePage(), false);
            }
            else if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.Camera))
            {
                // Pushing the camera page makes this page disappear. OnDisappearing then turns
                // BreakOnAssert back on and resets the flag without saving.
                App.BreakOnAssert = false;
                m_oViewModel.SaveOnDisappearing = false;
                // UWP pushes the camera page modally; other platforms push it on the navigation
                // stack.
                if (Device.RuntimePlatform == Device.UWP)
                {
                    await PushModalAsync(new CameraScannerPage(new CameraScannerPageOptions(false)), false);
                }
                else
                {
                    await Navigation.PushAsync(new CameraScannerPage(new CameraScannerPageOptions(false)));
                }
            }
            else if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.None))
            {
                await DisplayAlert(TeltaNorRes.IDS_PageTitle_SignIn, TeltaNorRes.IDS_SoftScanNotMapped, TeltaNorRes.IDS_OK);
            }
            else if (AppReg.SoftButtonScannerType.Equals(Constant.SoftButtonScannerType.NFC) && null != m_oNfcScanner)
            {
                if (m_oNfcScanner.IsNfcReadingAvailable())
                {
                    await m_oNfcScanner.BeginSession();
                }
                else
                {
                    // The display-alert subscription may already exist from OnAppearing, so it is
                    // made again only once. The NFC-unavailable alert comes through this page's own
                    // handler.
                    MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
                    MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
                    (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNorRes.IDS_Barcode_BarcodeSearch, TeltaNorRes.IDS_Nfc_Unavailable, TeltaNorRes.IDS_OK));
                }
            }
        }

        /// <summary>
        /// Returns false only when an exception was logged, so a skip that is not allowed or a busy
        /// semaphore still returns true. When a note is required, the skip is handed to the note
        /// flow with null data; otherwise the point is skipped at once.
        /// </summary>
        async Task<bool> OnActionSkip()
        {
            bool bRet = true;

            if (m_oViewModel.CanExecuteToolBarItemSkip())
            {
                if (m_oViewModel.SemaphoreCommandIU.Wait(0))
                {
                    try
                    {
                        if (AppReg.SkippedPointNoteRequired)
                        {
                            MessagingCenter.Subscribe<MCNotifierPointShowSkippedNotes, MCNotifierInfoPointShowSkippedNotes>(this, MCNotifierInfoPointShowSkippedNotes.NotifierID.ToString(), OnMessagingCenterPointShowSkippedNotes);
                            (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointShowSkippedNotes(PointPageViewModel.EnumToolbarItemPriority.Skip, null));
                        }
                        else
                        {
                            m_oViewModel.Skip();
                            OnActionNotify();
                        }
                    }
                    catch (Exception oError)
                    {
                        bRet = false;
                        App.Logger.LogException(oError);
                    }
                    finally
                    {
                        if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                        {
                            m_oViewModel.SemaphoreCommandIU.Release();
                        }
                    }
                }
            }

            // Task.FromResult only wraps bRet, so this await returns it without waiting.
            return await Task.FromResult(bRet).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the same gate as Skip, CanExecuteToolBarItemSkip. Without a required note, bRet
        /// takes the result of SkipAll, and the view is notified only when that succeeded.
        /// </summary>
        async Task<bool> OnActionSkipAll()
        {
            bool bRet = true;
            if (m_oViewModel.CanExecuteToolBarItemSkip())
            {
                if (m_oViewModel.SemaphoreCommandIU.Wait(0))
                {
                    try
                    {
                        if (AppReg.SkippedPointNoteRequired)
                        {
                            MessagingCenter.Subscribe<MCNotifierPointShowSkippedNotes, MCNotifierInfoPointShowSkippedNotes>(this, MCNotifierInfoPointShowSkippedNotes.NotifierID.ToString(), OnMessagingCenterPointShowSkippedNotes);
                            (Application.Current as App).OnMessagingCenterNotify(new MCNotifierInfoPointShowSkippedNotes(PointPageViewModel.EnumToolbarItemPriority.SkipAll, null));
                        }
                        else if (bRet = await m_oViewModel.SkipAll())
                        {
                            OnActionNotify();
                        }
                    }
                    catch (Exception oError)
                    {
                        bRet = false;
                        App.Logger.LogException(oError);
                    }
                    finally
                    {
                        if (m_oViewModel.SemaphoreCommandIU.CurrentCount < 1)
                        {
                            m_oViewModel.SemaphoreCommandIU.Release();
                        }
                    }
                }
            }

            return await Task.FromResult(bRet).ConfigureAwait(false);
        }

        /// <summary>
        /// Passes a fixed command code to the view model and notifies, with no gate and no
        /// semaphore, and always returns true. Reset and Fill below follow the same pattern with
        /// their own codes.
        /// </summary>
        async Task<bool> OnActionResume()
        {
            bool bRet = true;

            m_oViewModel.ExecuteToolBarItem("2");
            OnActionNotify();

            return await Task.FromResult(bRet).ConfigureAwait(false);
        }

        async Task<bool> OnActionReset()
        {
            bool bRet = true;

            m_oViewModel.ExecuteToolBarItem("1");
            OnActionNotify();

            return await Task.FromResult(bRet).ConfigureAwait(false);
        }

        async Task<bool> OnActionFill()
        {
            bool bRet = true;

            m_oViewModel.ExecuteToolBarItem("4");
            OnActionNotify();

            return await Task.FromResult(bRet).ConfigureAwait(false);
        }

        /// <summary>
        /// The no-instruction alert is also shown when an instruction exists but the navigation
        /// lock could not be taken.
        /// </summary>
        async Task OnActionPointInstruction()
        {
            PointInstructionViewModel oPointInstructionViewModel = await m_oViewModel.LoadPointInstruction();
            if (oPointInstructionViewModel.HasInstruction && NavigationUIService.GetNavigationUILock())
            {
                m_oViewModel.SaveOnDisappearing = false;
                await PushModalAsync(new PointInstructionPage(oPointInstructionViewModel, MCNotifierInfoPointShowPopup.EnumPopupPageID.None), true);
            }
            else
            {
                await DisplayAlert(TeltaNorRes.IDS_PageTitle_PointInstruction, TeltaNorRes.IDS_PointInstruction_NoInstruction, TeltaNorRes.IDS_OK);
            }
        }

        /// <summary>
        /// Works like the instruction action: an image model with HasImage false, or a lock that
        /// cannot be taken, both show the no-image alert.
        /// </summary>
        async Task OnActionPointImage()
        {
            PointImageViewModel oPointImageViewModel = await m_oViewModel.LoadPointImage();
            if (oPointImageViewModel.HasImage && NavigationUIService.GetNavigationUILock())
            {
                m_oViewModel.SaveOnDisappearing = false;
                await PushModalAsync(new PointImagePage(oPointImageViewModel, MCNotifierInfoPointShowPopup.EnumPopupPageID.None), true);
            }
            else
            {
                await DisplayAlert(TeltaNorRes.IDS_PageTitle_PointImage, TeltaNorRes.IDS_PointImage_NoImage, TeltaNorRes.IDS_OK);
            }
        }

        /// <summary>
        /// Does nothing when the point has no work target. On UWP the list is pushed modally; on
        /// other platforms it goes on the navigation stack.
        /// </summary>
        async Task OnActionWorkReq()
        {
            if (m_oViewModel.HasWorkTarget)
            {
                WorkReqListPage oWorkReqListPage = new WorkReqListPage(new WorkReqListPageViewModel(m_oViewModel.WorkTarget));
                m_oViewModel.SaveOnDisappearing = false;
                if (Device.RuntimePlatform == Device.UWP)
                {
                    await PushModalAsync(oWorkReqListPage, false);
                }
                else
                {
                    await Navigation.PushAsync(oWorkReqListPage).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Same as the work request action, for the work history list.
        /// </summary>
        async Task OnActionWorkHist()
        {
            if (m_oViewModel.HasWorkTarget)
            {
                WorkHistListPage oWorkHistListPage = new WorkHistListPage(new WorkHistListPageViewModel(m_oViewModel.WorkTarget));
                m_oViewModel.SaveOnDisappearing = false;
                if (Device.RuntimePlatform == Device.UWP)
                {
                    await PushModalAsync(oWorkHistListPage, false);
                }
                else
                {
                    await Navigation.PushAsync(oWorkHistListPage).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// The result arrives later through OnMessagingCenterExtDocFilenamePageUpdate, so the
        /// subscription is made before the push. Clearing SaveOnDisappearing keeps the push from
        /// saving the point.
        /// </summary>
        async Task OnActionExternalDoc()
        {
            MessagingCenter.Subscribe<MCNotifierExtDocFilenamePageUpdate, MCNotifierInfoExtDocFilenamePageUpdate>(this, MCNotifierInfoExtDocFilenamePageUpdate.NotifierID.ToString(), OnMessagingCenterExtDocFilenamePageUpdate);
            ExtDocFilenamePageVm oExtDocFilenamePageVm = new ExtDocFilenamePageVm(m_oViewModel);

            m_oViewModel.SaveOnDisappearing = false;

            await Navigation.PushAsync(new ExtDocFilenamePage(oExtDocFilenamePageVm));
        }

        /// <summary>
        /// Follows the same order for the ThermImage page: subscribe, clear the flag, push. Its
        /// result goes to OnMessagingCenterThermoImagePageUpdate.
        /// </summary>
        async Task OnActionThermoImage()
        {
            MessagingCenter.Subscribe<MCNotifierThermoImagePageUpdate, MCNotifierInfoThermoImagePageUpdate>(this, MCNotifierInfoThermoImagePageUpdate.NotifierID.ToString(), OnMessagingCenterThermoImagePageUpdate);
            ThermImageVm oThermImageVm = new ThermImageVm(m_oViewModel);

            m_oViewModel.SaveOnDisappearing = false;

            await Navigation.PushAsync(new ThermImagePage(oThermImageVm));
        }

        void OnNavigateNotify()
        {
            m_oViewModel.OnNavigateNotify();
        }

        /// <summary>
        /// Builds the action sheet from view model state. Skip, SkipAll, Resume, Reset and Fill
        /// appear when enabled; instruction and image always appear; work request, history,
        /// external document and ThermoImage appear when enabled. The chosen label is compared with
        /// each label in turn. Only the first five actions set the return value, so the others
        /// leave it true.
        /// </summary>
        protected override async Task<bool> OnToolbarItemAction()
        {
            bool bRet = true;
            List<string> oPickerActionList = new List<string>();

            if (m_oViewModel.IsEnableToolBarItemSkip)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemSkipLabel);
            }
            if (m_oViewModel.IsEnableToolBarItemSkipAll)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemSkipAllLabel);
            }
            if (m_oViewModel.IsEnableToolBarItemResume)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemResumeLabel);
            }
            if (m_oViewModel.IsEnableToolBarItemReset)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemResetLabel);
            }
            if (m_oViewModel.IsEnableToolBarItemFill)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemFillLabel);
            }

            // These two entries are listed even when the point has none. Choosing one then shows
            // the no-instruction or no-image alert.
            oPickerActionList.Add(m_oViewModel.ToolbarItemPointInstructionLabel);
            oPickerActionList.Add(m_oViewModel.ToolbarItemPointImageLabel);

            if (m_oViewModel.IsEnableToolBarItemWorkReq)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemWorkReqLabel);
            }
            if (m_oViewModel.IsEnableToolBarItemWorkHist)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemWorkHistLabel);
            }
            if (m_oViewModel.IsEnableToolBarItemExternalDoc)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemExternalDocLabel);
            }
            if (m_oViewModel.IsEnableToolBarItemThermoImage)
            {
                oPickerActionList.Add(m_oViewModel.ToolbarItemThermoImageLabel);
            }

            // The sheet has an empty title and no destructive button, with IDS_Cancel as the
            // cancel text. A null result skips every action.
            string strAction = await DisplayActionSheet("", TeltaNorRes.IDS_Cancel, null, oPickerActionList.ToArray());
            if (null != strAction)
            {
                if (m_oViewModel.ToolbarItemSkipLabel == strAction)
                {
                    bRet = await OnActionSkip();
                }
                if (m_oViewModel.ToolbarItemSkipAllLabel == strAction)
                {
                    bRet = await OnActionSkipAll();
                }
                if (m_oViewModel.ToolbarItemResumeLabel == strAction)
                {
                    bRet = await OnActionResume();
                }
                if (m_oViewModel.ToolbarItemResetLabel == strAction)
                {
                    bRet = await OnActionReset();
                }
                if (m_oViewModel.ToolbarItemFillLabel == strAction)
                {
                    bRet = await OnActionFill();
                }
                if (m_oViewModel.ToolbarItemPointInstructionLabel == strAction)
                {
                    await OnActionPointInstruction();
                }
                if (m_oViewModel.ToolbarItemPointImageLabel == strAction)
                {
                    await OnActionPointImage();
                }
                if (m_oViewModel.ToolbarItemWorkReqLabel == strAction)
                {
                    await OnActionWorkReq();
                }
                if (m_oViewModel.ToolbarItemWorkHistLabel == strAction)
                {
                    await OnActionWorkHist();
                }
                if (m_oViewModel.ToolbarItemExternalDocLabel == strAction)
                {
                    await OnActionExternalDoc();
                }
                if (m_oViewModel.ToolbarItemThermoImageLabel == strAction)
                {
                    await OnActionThermoImage();
                }
            }

            return bRet;
        }

        /// <summary>
        /// On iOS, the page gets the four primary icons plus one Action item. The labelled
        /// secondary items of PopulateExToolbarItems_Default are not added here;
        /// OnToolbarItemAction offers the same actions as a sheet.
        /// </summary>
        protected override void PopulateExToolbarItems_iOS()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.MovePrev, null, "ToolbarItemMovePrevImage", null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.MoveNext, null, "ToolbarItemMoveNextImage", null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.Barcode, null, "ToolbarItemBarcodeImage", null, null, null);

            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.Close, null, "ToolbarItemCloseImage", null, null, null);

            AddExToolbarItemAction((int)EnumToolbarItemPriority.Action);
        }

        /// <summary>
        /// Other platforms get the same four primary icons and the labelled secondary items.
        /// ThermoImage is left out on UWP, matching the UWP checks in RegisterToolbarItem,
        /// UnregisterToolbarItem and SetToolbarItems.
        /// </summary>
        protected override void PopulateExToolbarItems_Default()
        {
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.MovePrev, null, "ToolbarItemMovePrevImage", null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.MoveNext, null, "ToolbarItemMoveNextImage", null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.Barcode, null, "ToolbarItemBarcodeImage", null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Primary, (int)EnumToolbarItemPriority.Close, null, "ToolbarItemCloseImage", null, null, null);

            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Skip, "ToolbarItemSkipLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.SkipAll, "ToolbarItemSkipAllLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Resume, "ToolbarItemResumeLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Reset, "ToolbarItemResetLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.Fill, "ToolbarItemFillLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.PointInstruction, "ToolbarItemPointInstructionLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.PointImage, "ToolbarItemPointImageLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.WorkReq, "ToolbarItemWorkReqLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.WorkHist, "ToolbarItemWorkHistLabel", null, null, null, null);
            AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.ExternalDoc, "ToolbarItemExternalDocLabel", null, null, null, null);

            if (Device.RuntimePlatform != Device.UWP)
            {
                AddExToolbarItem(ToolbarItemOrder.Secondary, (int)EnumToolbarItemPriority.ThermoImage, "ToolbarItemThermoImageLabel", null, null, null, null);
            }
        }

        /// <summary>
        /// Attaches each item's click handler by its Priority. The Action item is wired through
        /// RegisterToolbarItemAction instead of a Clicked handler. Every case here has a matching
        /// case in UnregisterToolbarItem, so each handler can be detached again.
        /// </summary>
        protected override void RegisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.MovePrev:
                    oItem.Clicked += OnToolBarItemMovePrevClicked;
                    break;
                case (int)EnumToolbarItemPriority.MoveNext:
                    oItem.Clicked += OnToolBarItemMoveNextClicked;
                    break;
                case (int)EnumToolbarItemPriority.Barcode:
                    oItem.Clicked += OnToolBarItemBarcodeClicked;
                    break;
                case (int)EnumToolbarItemPriority.Close:
                    oItem.Clicked += OnToolBarItemCloseClicked;
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    RegisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.Skip:
                    oItem.Clicked += OnToolBarItemSkipClicked;
                    break;
                case (int)EnumToolbarItemPriority.SkipAll:
                    oItem.Clicked += OnToolBarItemSkipAllClicked;
                    break;
                case (int)EnumToolbarItemPriority.Resume:
                    oItem.Clicked += OnToolBarItemResumeClicked;
                    break;
                case (int)EnumToolbarItemPriority.Reset:
                    oItem.Clicked += OnToolBarItemResetClicked;
                    break;
                case (int)EnumToolbarItemPriority.Fill:
                    oItem.Clicked += OnToolBarItemFillClicked;
                    break;
                case (int)EnumToolbarItemPriority.PointInstruction:
                    oItem.Clicked += OnToolbarItemPointInstructionClicked;
                    break;
                case (int)EnumToolbarItemPriority.PointImage:
                    oItem.Clicked += OnToolbarItemPointImageClicked;
                    break;
                case (int)EnumToolbarItemPriority.WorkReq:
                    oItem.Clicked += OnToolbarItemWorkReqClicked;
                    break;
                case (int)EnumToolbarItemPriority.WorkHist:
                    oItem.Clicked += OnToolbarItemWorkHistClicked;
                    break;
                case (int)EnumToolbarItemPriority.ExternalDoc:
                    oItem.Clicked += OnToolbarItemExternalDocClicked;
                    break;
                case (int)EnumToolbarItemPriority.ThermoImage:
                    if (Device.RuntimePlatform != Device.UWP)
                    {
                        oItem.Clicked += OnToolbarItemThermoImageClicked;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirror of RegisterToolbarItem. A case added there needs the same case here, or its
        /// handler stays attached.
        /// </summary>
        protected override void UnregisterToolbarItem(ToolbarItem oItem)
        {
            switch (oItem.Priority)
            {
                case (int)EnumToolbarItemPriority.MovePrev:
                    oItem.Clicked -= OnToolBarItemMovePrevClicked;
                    break;
                case (int)EnumToolbarItemPriority.MoveNext:
                    oItem.Clicked -= OnToolBarItemMoveNextClicked;
                    break;
                case (int)EnumToolbarItemPriority.Barcode:
                    oItem.Clicked -= OnToolBarItemBarcodeClicked;
                    break;
                case (int)EnumToolbarItemPriority.Close:
                    oItem.Clicked -= OnToolBarItemCloseClicked;
                    break;
                case (int)EnumToolbarItemPriority.Action:
                    UnregisterToolbarItemAction(oItem);
                    break;
                case (int)EnumToolbarItemPriority.Skip:
                    oItem.Clicked -= OnToolBarItemSkipClicked;
                    break;
                case (int)EnumToolbarItemPriority.SkipAll:
                    oItem.Clicked -= OnToolBarItemSkipAllClicked;
                    break;
                case (int)EnumToolbarItemPriority.Resume:
                    oItem.Clicked -= OnToolBarItemResumeClicked;
                    break;
                case (int)EnumToolbarItemPriority.Reset:
                    oItem.Clicked -= OnToolBarItemResetClicked;
                    break;
                case (int)EnumToolbarItemPriority.Fill:
                    oItem.Clicked -= OnToolBarItemFillClicked;
                    break;
                case (int)EnumToolbarItemPriority.PointInstruction:
                    oItem.Clicked -= OnToolbarItemPointInstructionClicked;
                    break;
                case (int)EnumToolbarItemPriority.PointImage:
                    oItem.Clicked -= OnToolbarItemPointImageClicked;
                    break;
                case (int)EnumToolbarItemPriority.WorkReq:
                    oItem.Clicked -= OnToolbarItemWorkReqClicked;
                    break;
                case (int)EnumToolbarItemPriority.WorkHist:
                    oItem.Clicked -= OnToolbarItemWorkHistClicked;
                    break;
                case (int)EnumToolbarItemPriority.ExternalDoc:
                    oItem.Clicked -= OnToolbarItemExternalDocClicked;
                    break;
                case (int)EnumToolbarItemPriority.ThermoImage:
                    if (Device.RuntimePlatform != Device.UWP)
                    {
                        oItem.Clicked -= OnToolbarItemThermoImageClicked;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the visible toolbar from ExImpl.ToolbarItems using view model state. MovePrev and
        /// MoveNext are always added but enabled or disabled. Barcode, Action, Close, instruction
        /// and image are always added. The rest appear only when the view model enables them, and
        /// ThermoImage never appears on UWP.
        /// </summary>
        protected override void SetToolbarItems()
        {
            foreach (ToolbarItem oItem in ExImpl.ToolbarItems)
            {
                switch (oItem.Priority)
                {
                    case (int)EnumToolbarItemPriority.MovePrev:
                        oItem.IsEnabled = m_oViewModel.IsEnabledToolBarItemMovePrev;
                        ToolbarItems.Add(oItem);
                        break;
                    case (int)EnumToolbarItemPriority.MoveNext:
                        oItem.IsEnabled = m_oViewModel.IsEnabledToolBarItemMoveNext;
                        ToolbarItems.Add(oItem);
                        break;
                    case (int)EnumToolbarItemPriority.Barcode:
                    case (int)EnumToolbarItemPriority.Action:
                    case (int)EnumToolbarItemPriority.Close:
                    case (int)EnumToolbarItemPriority.PointInstruction:
                    case (int)EnumToolbarItemPriority.PointImage:
                        ToolbarItems.Add(oItem);
                        break;
                    case (int)EnumToolbarItemPriority.Skip:
                        if (m_oViewModel.IsEnableToolBarItemSkip)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.SkipAll:
                        if (m_oViewModel.IsEnableToolBarItemSkipAll)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.Resume:
                        if (m_oViewModel.IsEnableToolBarItemResume)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.Reset:
                        if (m_oViewModel.IsEnableToolBarItemReset)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.Fill:
                        if (m_oViewModel.IsEnableToolBarItemFill)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.Complete:
                        if (m_oViewModel.IsEnableToolBarItemComplete)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.WorkReq:
                        if (m_oViewModel.IsEnableToolBarItemWorkReq)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.WorkHist:
                        if (m_oViewModel.IsEnableToolBarItemWorkHist)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.ExternalDoc:
                        if (m_oViewModel.IsEnableToolBarItemExternalDoc)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    case (int)EnumToolbarItemPriority.ThermoImage:
                        if (m_oViewModel.IsEnableToolBarItemThermoImage && Device.RuntimePlatform != Device.UWP)
                        {
                            ToolbarItems.Add(oItem);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
