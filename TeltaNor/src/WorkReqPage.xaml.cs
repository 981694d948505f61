/*
 * Shows a work-request form whose fields are created in code and bound to a supplied view model.
 * The constructor loads the view model and makes it the binding context. It then calls LoadForm,
 * which fills StackLayoutWorkReq with entry, picker, date and note views. While the page is
 * visible it handles MessagingCenter messages for closing, colour picking, input updates, note
 * editing and alerts, and it drops those subscriptions when it disappears. Back navigation is
 * blocked in the navigation bar and for the hardware button, so the page closes by popping the
 * modal stack when a close message arrives.
 */
using System;
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    using TeltaNor.Resources.RESX;
    using TeltaNor.ViewModel;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkReqPage : ContentPage
    {
        /// <summary>
        /// Kept alongside BindingContext so handlers can reach the view model without a cast; it is
        /// set once, in the constructor.
        /// </summary>
        WorkReqPageViewModel    m_oViewModel;
        /// <summary>
        /// Built around this page and used to push the note editor modally.
        /// </summary>
        public ExPageImpl       ExImpl { get; private set; }

        /// <summary>
        /// Order matters here: Load runs before BindingContext is set, so bindings first read the
        /// loaded values. BindingContext must be set before LoadForm, which builds nothing unless
        /// BindingContext is a WorkReqPageViewModel.
        /// </summary>
        public WorkReqPage(WorkReqPageViewModel oViewModel)
        {
            InitializeComponent();

            // Disable the Nav bar back button
            NavigationPage.SetHasBackButton(this, false);

            m_oViewModel = oViewModel;
            m_oViewModel.Load();
            BindingContext = oViewModel;

            ExImpl = new ExPageImpl(this);
            LoadForm();
        }

        /// <summary>
        /// Returning true marks the hardware back press as handled, so it does not pop this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        // Events

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Each subscription is keyed by this page, the sender type and the NotifierID string
            // of its info type, so a message must match all three to reach the handler.
            MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this,
                MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);

            MessagingCenter.Subscribe<MCNotifierColorPickerPageLaunch, MCNotifierInfoColorPickerPageLaunch>(this,
                MCNotifierInfoColorPickerPageLaunch.NotifierID.ToString(), OnMessagingCenterColorPickerPageLaunch);

            MessagingCenter.Subscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(this,
                MCNotifierInfoInputViewUpdate.NotifierID.ToString(), OnMessagingCenterInputViewUpdate);

            MessagingCenter.Subscribe<MCNotifierPointDataEditNote, MCNotifierInfoPointDataEditNote>(this,
                MCNotifierInfoPointDataEditNote.NotifierID.ToString(), OnMessagingCenterPointDataEditNote);

            MessagingCenter.Subscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(this,
                MCNotifierInfoPageDisplayAlert.NotifierID.ToString(), OnMessagingCenterPageDisplayAlert);
        }

        /// <summary>
        /// Mirrors every subscription made in OnAppearing with the same types and keys. A hidden
        /// page then ignores these messages, and appearing again does not add a second handler for
        /// each one.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(
                this, MCNotifierInfoPageClose.NotifierID.ToString());

            MessagingCenter.Unsubscribe<MCNotifierColorPickerPageLaunch, MCNotifierInfoColorPickerPageLaunch>(
                this, MCNotifierInfoColorPickerPageLaunch.NotifierID.ToString());

            MessagingCenter.Unsubscribe<MCNotifierInputViewUpdate, MCNotifierInfoInputViewUpdate>(
                this, MCNotifierInfoInputViewUpdate.NotifierID.ToString());

            MessagingCenter.Unsubscribe<MCNotifierPointDataEditNote, MCNotifierInfoPointDataEditNote>(
                this, MCNotifierInfoPointDataEditNote.NotifierID.ToString());

            MessagingCenter.Unsubscribe<MCNotifierPageDisplayAlert, MCNotifierInfoPageDisplayAlert>(
                this, MCNotifierInfoPageDisplayAlert.NotifierID.ToString());
        }

        /// <summary>
        /// Passes the changed input view to the layout so its input views show the latest data.
        /// </summary>
        void OnMessagingCenterInputViewUpdate(object oSender, MCNotifierInfoInputViewUpdate oInfo)
        {
            // Update the inputviews with the latest data.
            StackLayoutWorkReq.UpdateInputViews(oInfo.InputView);
        }

        /// <summary>
        /// Rebuilds the form from scratch. Clearing the children first means a repeat call does not
        /// duplicate fields. Fields appear in the order they are added. Bindings are string paths
        /// resolved against BindingContext, so a misspelled property name gives an unbound field
        /// rather than an exception.
        /// </summary>
        public void LoadForm()
        {
            StackLayoutWorkReq.Children.Clear();

            if (this.BindingContext is WorkReqPageViewModel oViewModel)
            {
                ExEntryView oEntryViewWorkDesc = new ExEntryView();
                oEntryViewWorkDesc.SetBinding(ExEntryView.LabelProperty, "LabelDescription");
                oEntryViewWorkDesc.SetBinding(ExEntryView.TextProperty, "WorkDesc");
                // Every field except the user ID is bound to IsEditable, so one view-model flag
                // locks or unlocks the whole form.
                oEntryViewWorkDesc.SetBinding(ExEntryView.IsEntryEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oEntryViewWorkDesc);

                ExEntryView oEntryViewUpdateUserID = new ExEntryView();
                oEntryViewUpdateUserID.SetBinding(ExEntryView.LabelProperty, "LabelUserID");
                oEntryViewUpdateUserID.SetBinding(ExEntryView.TextProperty, "UserID");
                // The user ID field is fixed as read-only rather than bound to IsEditable.
                oEntryViewUpdateUserID.IsEntryEnabled = false;
                StackLayoutWorkReq.Children.Add(oEntryViewUpdateUserID);

                ExPickerView oPickerView = new ExPickerView();
                oPickerView.SetBinding(ExPickerView.LabelProperty, "LabelPriority");
                oPickerView.SetBinding(ExPickerView.TitleProperty, "TitlePriority");
                oPickerView.SetBinding(ExPickerView.ItemsSourceProperty, "PriorityItems");
                oPickerView.SetBinding(ExPickerView.SelectedItemProperty, "SelectedPriorityItem");
                oPickerView.SetBinding(ExPickerView.IsPickerEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oPickerView);

                ExDateTimeView oDateTimeViewRequiredWork = new ExDateTimeView();
                oDateTimeViewRequiredWork.SetBinding(ExDateTimeView.LabelProperty, "LabelRequired");
                oDateTimeViewRequiredWork.SetBinding(ExDateTimeView.DateProperty, "Required");
                oDateTimeViewRequiredWork.SetBinding(ExDateTimeView.IsDateEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oDateTimeViewRequiredWork);

                ExDateTimeView oDateTimeViewAvailableWork = new ExDateTimeView();
                oDateTimeViewAvailableWork.SetBinding(ExDateTimeView.LabelProperty, "LabelAvailable");
                oDateTimeViewAvailableWork.SetBinding(ExDateTimeView.DateProperty, "Available");
                oDateTimeViewAvailableWork.SetBinding(ExDateTimeView.IsDateEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oDateTimeViewAvailableWork);

                ExNoteView oNoteView = new ExNoteView();
                oNoteView.SetBinding(ExNoteView.LabelProperty, "LabelNote");
                oNoteView.SetBinding(ExNoteView.TextProperty, "Note");
                // Besides its text, the note view is bound to the view model's SkiaImageSize.
                oNoteView.SetBinding(ExNoteView.SkiaImageSizeProperty, "SkiaImageSize");
                oNoteView.SetBinding(ExNoteView.IsEditEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oNoteView);

                ExEntryView oEntryViewContact = new ExEntryView();
                oEntryViewContact.SetBinding(ExEntryView.LabelProperty, "LabelContact");
                oEntryViewContact.SetBinding(ExEntryView.TextProperty, "Contact");
                oEntryViewContact.SetBinding(ExEntryView.IsEntryEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oEntryViewContact);

                ExEntryView oEntryViewTitle = new ExEntryView();
                oEntryViewTitle.SetBinding(ExEntryView.LabelProperty, "LabelTitle");
                oEntryViewTitle.SetBinding(ExEntryView.TextProperty, "Title");
                oEntryViewTitle.SetBinding(ExEntryView.IsEntryEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oEntryViewTitle);

                // The phone and email views are bound through ExEntryView's bindable properties,
                // the same keys the plain entry fields use.
                ExEntryPhoneView oPhoneView = new ExEntryPhoneView();
                oPhoneView.SetBinding(ExEntryView.LabelProperty, "LabelPhone");
                oPhoneView.SetBinding(ExEntryView.TextProperty, "Phone");
                oPhoneView.SetBinding(ExEntryView.IsEntryEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oPhoneView);

                ExEntryEmailView oEmailView = new ExEntryEmailView();
                oEmailView.SetBinding(ExEntryView.LabelProperty, "LabelEmail");
                oEmailView.SetBinding(ExEntryView.TextProperty, "Email");
                oEmailView.SetBinding(ExEntryView.IsEntryEnabledProperty, "IsEditable");
                StackLayoutWorkReq.Children.Add(oEmailView);
            }
        }

        void OnDescriptionCompleted(object sender, EventArgs args)
        {
        }

        void OnRequiredSelected(object sender, DateChangedEventArgs args)
        {

        }

        async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
        {
            // Pops the top page of the modal stack, which closes this page when it is the modal on
            // top.
            await Navigation.PopModalAsync().ConfigureAwait(false);
        }

        async void OnToolbarItemDeleteClicked(object sender, EventArgs args)    
        {
            // DisplayAlert returns true only for the Yes button, so choosing No or dismissing the
            // alert leaves the request untouched.
            if (await DisplayAlert(TeltaNorRes.IDS_WorkReqPage_Title, TeltaNorRes.IDS_WorkReqPage_ConfirmDelete, TeltaNorRes.IDS_Yes, TeltaNorRes.IDS_No))
            {
                // The view model performs the deletion itself; the page does not close or reload
                // afterwards.
                await m_oViewModel.OnDelete().ConfigureAwait(false);
            }
        }

        async void OnMessagingCenterColorPickerPageLaunch(object oSender, MCNotifierInfoColorPickerPageLaunch oInfo)
        {
            // The picker opens on the Rg.Plugins.Popup stack, which is separate from this page's
            // Navigation modal stack, and it appears without animation.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new PickerPage(oInfo.ViewModel), false);
        }

        async void OnMessagingCenterPointDataEditNote(object oSender, MCNotifierInfoPointDataEditNote oInfo)
        {
            // The editor receives the note from the message, with null for its other two
            // arguments, and is pushed without animation through ExImpl rather than Navigation.
            await this.ExImpl.PushModalAsync(new EditNotePage(new EditNotePageViewModel(oInfo.Note, null, null)), false);
        }

        void OnDrawUploadedView(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs args)
        {
            // Runs on every paint of the Skia surface and draws the SVG picture named by the view
            // model's UploadedResourceID.
            UtilitySkia.DrawPictureSvg(args, m_oViewModel.UploadedResourceID);
        }

        async void OnMessagingCenterPageDisplayAlert(object oSender, MCNotifierInfoPageDisplayAlert oInfo)
        {
            // Shows a one-button alert whose title, message and button label all come from the
            // message.
            await this.DisplayAlert(oInfo.Title, oInfo.Message, oInfo.Cancel);
        }
    }
}
