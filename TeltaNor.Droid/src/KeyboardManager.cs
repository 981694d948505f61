/*
 * Hides or shows the soft keyboard for the focused view of the current activity, and serves as the
 * Xamarin.Forms dependency for IKeyboardManager. A state change reaches the registered callback
 * only when the input method manager reports that it acted, so a failed request stays silent.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.KeyboardManager))]
namespace TeltaNor.Droid
{
    /// <summary>
    /// Soft keyboard of the current activity through the InputMethodManager; each state it is put in
    /// is told to the one registered callback.
    /// </summary>
    public class KeyboardManager : IKeyboardManager
    {
        /// <summary>
        /// Holds a single callback: RegisterAction replaces any earlier one, and UnregisterAction
        /// clears it.
        /// </summary>
        private Action<Object, KeyboardState> m_oCallback = null;

        public void HideKeyboard()
        {
            Activity oActivity = Xamarin.Essentials.Platform.CurrentActivity;
            InputMethodManager oManager = (InputMethodManager)oActivity?.GetSystemService(Context.InputMethodService);
            // With no current activity, the manager is null and nothing happens. With no focused
            // view, a null window token is passed.
            if (oManager != null && oManager.HideSoftInputFromWindow(oActivity.CurrentFocus?.WindowToken, HideSoftInputFlags.None))
                m_oCallback?.Invoke(this, KeyboardState.Hide);
        }

        public void ShowKeyboard()
        {
            Activity oActivity = Xamarin.Essentials.Platform.CurrentActivity;
            InputMethodManager oManager = (InputMethodManager)oActivity?.GetSystemService(Context.InputMethodService);
            // When ShowSoftInput returns false, for example with no focused view, no Show state is
            // reported.
            if (oManager != null && oManager.ShowSoftInput(oActivity.CurrentFocus, ShowFlags.Implicit))
                m_oCallback?.Invoke(this, KeyboardState.Show);
        }

        public void RegisterAction(Action<Object, KeyboardState> callback)
        {
            m_oCallback = callback;
        }

        public void UnregisterAction()
        {
            m_oCallback = null;
        }
    }
}
