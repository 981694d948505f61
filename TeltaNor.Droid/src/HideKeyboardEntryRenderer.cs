/*
 * Android renderer for HideKeyboardEntry. On a focus request it focuses the native view itself and
 * hides the soft keyboard, so the entry can take focus without the on-screen keyboard staying up.
 */
using Android.Content;
using Android.Views.InputMethods;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(TeltaNor.CustomRenderer.HideKeyboardEntry), typeof(TeltaNor.Droid.HideKeyboardEntryRenderer))]
namespace TeltaNor.Droid
{
	public class HideKeyboardEntryRenderer : EntryRenderer
	{
		public HideKeyboardEntryRenderer(Context context) : base(context)
		{
		}

		void OnPropertyChanging(object sender, PropertyChangingEventArgs propertyChangingEventArgs)
		{
			if (propertyChangingEventArgs.PropertyName == VisualElement.IsFocusedProperty.PropertyName)
			{
				InputMethodManager inputMethodManager = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
                // https://docs.microsoft.com/en-us/dotnet/api/android.views.inputmethods.inputmethodmanager.hidesoftinputfromwindow?view=xamarin-android-sdk-13
                // Support since API level 1.
                inputMethodManager.HideSoftInputFromWindow(Control.WindowToken, HideSoftInputFlags.None);
            }
		}

        // https://forums.xamarin.com/discussion/21743/u-can-t-close-keyboard-when-a-page-pop-in-and-pop-out-s-cycle
        protected override void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            // Only focus requests are handled here. Unfocus requests go to the base renderer
            // unchanged.
            if (e.Focus == true)
            {
                if (this.Control != null)
                {
                    // Focus is set on the native view directly, and the base implementation is not
                    // called for focus requests.
                    this.Control.RequestFocus();
                }

                InputMethodManager inputManager = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
                // ImplicitOnly hides the keyboard only if it was shown implicitly, so a keyboard
                // the user opened explicitly stays visible.
                inputManager.HideSoftInputFromWindow(this.Control.WindowToken, HideSoftInputFlags.ImplicitOnly);
            }
            else
                base.OnFocusChangeRequested(sender, e);
        }

    }
}
