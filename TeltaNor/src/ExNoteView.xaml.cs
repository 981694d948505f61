/*
 * Shows a labeled note as a Xamarin.Forms view whose label, text, alignment, image size and edit
 * switch are bindable properties backed by the static fields below. A SkiaSharp canvas draws an
 * edit icon. Tapping the icon while editing is enabled subscribes for a note-update message, then
 * sends the current text through the app's notifier. The reply handler unsubscribes and writes the
 * returned note into Text, so each tap waits for a single reply.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SkiaSharp.Views.Forms;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ExNoteView : ContentView
	{
        //MParameter
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(
            propertyName: "Label",
            returnType: typeof(string),
            declaringType: typeof(ExNoteView),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay
            );

        /// <summary>
        /// TwoWay by default, so a note written back into Text after editing flows to the bound
        /// source on its own.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(ExNoteView),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.TwoWay
            );

        /// <summary>
        /// Starts at TextAlignment.Start when nothing sets it.
        /// </summary>
        public static readonly BindableProperty HrzTextAlignmentProperty = BindableProperty.Create(
            propertyName: "HrzTextAlignment",
            returnType: typeof(TextAlignment),
            declaringType: typeof(ExNoteView),
            defaultValue: TextAlignment.Start,
            defaultBindingMode: BindingMode.OneWay
            );

        public static readonly BindableProperty SkiaImageSizeProperty = BindableProperty.Create(
            propertyName: "SkiaImageSize",
            returnType: typeof(double),
            declaringType: typeof(ExTextView),
            defaultValue: default(double),
            defaultBindingMode: BindingMode.OneWay
            );

        /// <summary>
        /// Defaults to false, so taps on the edit icon do nothing until a binding or caller turns
        /// editing on.
        /// </summary>
        public static readonly BindableProperty IsEditEnabledProperty = BindableProperty.Create(
            propertyName: "IsEditEnabled",
            returnType: typeof(bool),
            declaringType: typeof(ExTextView),
            defaultValue: default(bool),
            defaultBindingMode: BindingMode.OneWay
            );

        //MProperty
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public TextAlignment HrzTextAlignment
        {
            get { return (TextAlignment)GetValue(HrzTextAlignmentProperty); }
            set { SetValue(HrzTextAlignmentProperty, value); }
        }

        public double SkiaImageSize
        {
            get { return (double)GetValue(SkiaImageSizeProperty); }
            set { SetValue(SkiaImageSizeProperty, value); }
        }

        public bool IsEditEnabled
        {
            get { return (bool)GetValue(IsEditEnabledProperty); }
            set { SetValue(IsEditEnabledProperty, value); }
        }

        //[Constructor]
        public ExNoteView()
		{
			InitializeComponent();
		}

        //[SkiaSharp]
        private void OnDrawEditView(object sender, SKPaintSurfaceEventArgs args)
        {
            //Get svg
            var svgInfo = UtilitySkia.GetEditSvg();

            // Runs on every paint of the canvas and redraws the same edit svg each time the
            // surface is invalidated.
            UtilitySkia.DrawPictureSvg(args, svgInfo);
        }

        private void OnEditViewTapped(object sender, EventArgs e)
        {
            if (IsEditEnabled)
            {
                // Subscribing before notifying means that a reply sent during the notify call
                // still reaches this handler.
                MessagingCenter.Subscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>
                    (this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString(), OnMessagingCenterEditNotePageUpdate);

                App app = (App)Application.Current;

                // The current Text is passed so the receiver starts from the existing note.
                app.OnMessagingCenterNotify(new MCNotifierInfoPointDataEditNote(Text));
            }
        }

        private void OnMessagingCenterEditNotePageUpdate(MCNotifierEditNotePageUpdate oSender, MCNotifierInfoEditNotePageUpdate oInfo)
        {
            // Unsubscribing first makes the subscription one-shot: a later message with the same
            // ID reaches this view only after another tap subscribes again.
            MessagingCenter.Unsubscribe<MCNotifierEditNotePageUpdate, MCNotifierInfoEditNotePageUpdate>(
                this, MCNotifierInfoEditNotePageUpdate.NotifierID.ToString());

            // Through the TwoWay binding, this assignment also updates the bound source.
            Text = oInfo.Note;
        }

        //[Tapped]
        private void OnTapped(object sender, EventArgs e)
        {
            // Only on UWP does a tap ask the page to refresh its input views; on other platforms
            // the tap does nothing.
            if (Device.RuntimePlatform == "UWP")
            {
                UpdateParentInputViews();
            }
        }

        //[Communication[Notifier to page]]
        private void UpdateParentInputViews()
        {
            App app = (App)Application.Current;

            app.OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(null));
        }
    }
}
