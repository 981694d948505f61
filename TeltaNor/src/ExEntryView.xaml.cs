// Needed to add "IInputView" to support alot of tabbing behavior
//
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.Effects;
using Xamarin.Forms.PlatformConfiguration;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExEntryView : ContentView, IInputView
    {
        /// <summary>
        /// Caption text shown above or beside the entry; one-way, so the view never writes it back
        /// to its source.
        /// </summary>
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create("Label", typeof(string), typeof(ExEntryView), default(string), defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Two-way by default, so text accepted in OnEntryViewTextChanged flows back to the bound
        /// source and a source change reaches the view.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(ExEntryView), default(string), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty HrzTextAlignmentProperty =
            BindableProperty.Create("HrzTextAlignment", typeof(TextAlignment), typeof(ExEntryView), TextAlignment.Start, defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create("Placeholder", typeof(string), typeof(ExEntryView), default(string), defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create("Keyboard", typeof(Keyboard), typeof(ExEntryView), global::Xamarin.Forms.Keyboard.Default, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The change callback below keeps the label's opacity in step with the enabled state when
        /// the value arrives through a binding or a style rather than through the CLR setter.
        /// </summary>
        public static readonly BindableProperty IsEntryEnabledProperty =
            BindableProperty.Create("IsEntryEnabled", typeof(bool), typeof(ExEntryView), true, defaultBindingMode: BindingMode.OneWay,
                propertyChanged: (sender, oldValue, newValue) =>
                {
                    var view = (ExEntryView)sender;
                    // Opacity is derived from the label's current text color together with the new
                    // enabled flag.
                    view.LabelView.Opacity = ViewUtil.LabelOpacity(view.LabelView.TextColor, (bool)newValue);
                });

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create("IsPassword", typeof(bool), typeof(ExEntryView), false, defaultBindingMode: BindingMode.OneWay);

        public ExEntryView()
        {
            // Must run first: it creates the named EntryView and LabelView elements that every
            // later step touches.
            InitializeComponent();

            // On UWP the inner entry starts out ignoring input and outside the tab order, so taps
            // reach this view's handler instead; IInputView.EnableInput later turns both back on.
            if (Device.RuntimePlatform == Device.UWP)
            {
                SetEntryViewInputTransparent(true);

                EntryView.IsTabStop = false;
            }
        }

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
            set
            {
                SetValue(HrzTextAlignmentProperty, value);
            }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set
            {
                SetValue(PlaceholderProperty, value);
            }
        }

        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set
            {
                SetValue(KeyboardProperty, value);
            }
        }

        public bool IsEntryEnabled
        {
            get { return (bool)GetValue(IsEntryEnabledProperty); }
            set
            {
                // A binding or direct SetValue on IsEntryEnabledProperty skips this line, and the
                // property's change callback sets the label opacity then.
                LabelView.Opacity = ViewUtil.LabelOpacity(LabelView.TextColor, value);
                SetValue(IsEntryEnabledProperty, value);
            }
        }

        public bool IsPassword
        {
            get { return (bool)GetValue(IsPasswordProperty); }
            set
            {
                SetValue(IsPasswordProperty, value);
            }
        }

        /// <summary>
        /// Accepts the new text only if Validate approves it; otherwise the entry is reset to its
        /// previous text. For example, with the numeric subclass, typing "1.2.3" after "1.2" puts
        /// "1.2" back and leaves Text unchanged.
        /// </summary>
        private void OnEntryViewTextChanged(object sender, TextChangedEventArgs args)
        {
            bool bIsValid = false;
            if (Validate(args.NewTextValue))
            {
                Text = args.NewTextValue;
                bIsValid = true;
            }
            ((Entry)sender).Text = bIsValid ? args.NewTextValue : args.OldTextValue;
        }

        /// <summary>
        /// Relays the entry's Completed event with this view, not the inner entry, as the sender.
        /// </summary>
        private void OnEntryViewCompleted(object sender, EventArgs args)
        {
            OnCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Hook for subclasses to restrict input; the base accepts every string, including null and
        /// empty.
        /// </summary>
        protected virtual bool Validate(string strValue)
        {
            return true;
        }

        public event EventHandler<EventArgs> OnCompleted;

        /// <summary>
        /// Tap handler for the whole control. On UWP it only asks the app to update input views,
        /// and only while the entry is enabled and not yet focused. Elsewhere it focuses the entry
        /// and, only when focusing succeeds, runs OnTappedUpdate.
        /// </summary>
        private void OnTapped(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                if (IsEntryEnabled == true)
                {
                    // Prevent first tap on EntryView from registering since all other views are InputTransparent = false
                    if (EntryView.IsFocused == false)
                    {

                        UpdateParentInputViews();   // Needed to support alot of tabbing behavior
                    }
                }
            }
            else
            {
                // Ensure tapping on ExEntryView always brings focus to EntryView
                if (IsEntryEnabled == true)
                {
                    if (EntryView.Focus() == true)
                    {
                        OnTappedUpdate();
                    }
                }
            }
        }

        private void OnEntryViewFocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform != Device.UWP)
            {
                OnEntryViewFocusedUpdate();
            }
        }

        private void OnEntryViewUnFocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform != Device.UWP)
            {
                OnEntryViewUnFocusedUpdate();
            }
        }

        /// <summary>
        /// Selects the full text by starting at position 0 with a length equal to the text length;
        /// for "123" that is length 3, and for null or empty text it is 0.
        /// </summary>
        protected void EntryViewSelectAll()
        {
            EntryView.CursorPosition = 0;
            EntryView.SelectionLength = String.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }

        /// <summary>
        /// Moves the caret past the last character, or to 0 when the text is null or empty.
        /// </summary>
        protected void EntryViewSetCursorPositionEnd()
        {
            EntryView.CursorPosition = String.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }

        /// <summary>
        /// Runs after a tap has focused the entry; by default it puts the caret at the end.
        /// </summary>
        protected virtual void OnTappedUpdate()
        {
            EntryViewSetCursorPositionEnd();
        }

        /// <summary>
        /// Called on entry focus, but only off UWP; empty by default so subclasses may react.
        /// </summary>
        protected virtual void OnEntryViewFocusedUpdate()
        {

        }

        protected virtual void OnEntryViewUnFocusedUpdate()
        {

        }

        protected void SetEntryViewInputTransparent(bool bValue)
        {
            EntryView.InputTransparent = bValue;
        }

        /// <summary>
        /// Sends a notification carrying this view through the application's messaging method; it
        /// relies on Application.Current being an App instance.
        /// </summary>
        private void UpdateParentInputViews()
        {
            ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(this));    // Needed for UWP
        }

        /// <summary>
        /// Makes the inner entry accept taps and tabbing again, but only while IsEntryEnabled is
        /// true, so a disabled entry stays out of reach.
        /// </summary>
        void IInputView.EnableInput()
        {
            if (IsEntryEnabled == true)
            {
                EntryView.IsTabStop = true;
                SetEntryViewInputTransparent(false);

                EntryView.TabIndex = 1;
            }
        }

        /// <summary>
        /// Reverses EnableInput: tab index back to 0, no tab stop, and input transparent again; it
        /// likewise does nothing while the entry is disabled.
        /// </summary>
        void IInputView.DisableInput()
        {
            if (IsEntryEnabled == true)
            {
                EntryView.TabIndex = 0;

                EntryView.IsTabStop = false;
                SetEntryViewInputTransparent(true);
            }
        }
    }

    /// <summary>
    /// Numeric variant: a tap selects all text, and input is accepted only when it parses as an
    /// optional minus followed by digits with at most one decimal point.
    /// </summary>
    public class ExEntryNumericView : ExEntryView
    {
        public ExEntryNumericView() : base()
        {
            // Off UWP the entry also starts input-transparent, so the first tap goes to OnTapped,
            // which focuses it and selects all; the focus handlers below then toggle transparency.
            // On UWP the base constructor has already set it.
            if (Device.RuntimePlatform != Device.UWP)
            {
                SetEntryViewInputTransparent(true);
            }
            Keyboard = Keyboard.Numeric;
            HrzTextAlignment = TextAlignment.End;
        }

        protected override void OnTappedUpdate()
        {
            // Selecting everything on tap lets the next keystroke replace the whole number.
            EntryViewSelectAll();
        }

        /// <summary>
        /// While focused, the entry must take input directly so the user can edit and move the
        /// caret.
        /// </summary>
        protected override void OnEntryViewFocusedUpdate()
        {
            // For Android Only
            SetEntryViewInputTransparent(false);
        }

        /// <summary>
        /// Once focus leaves, the entry turns input-transparent again so the next tap is routed
        /// through OnTapped.
        /// </summary>
        protected override void OnEntryViewUnFocusedUpdate()
        {
            // For Android Only
            SetEntryViewInputTransparent(true);
        }

        protected override bool Validate(string strValue)
        {
            // Null or empty input is allowed so the field can be cleared. The pattern accepts
            // "-12.5", "12.", ".5", "-" and ".", but rejects "1.2.3", "--1" and "1-2".
            return String.IsNullOrEmpty(strValue) || Regex.IsMatch(strValue, "^(-)?\\d*\\.?\\d*$", RegexOptions.IgnoreCase);
        }
    }

    public class ExEntryPhoneView : ExEntryView
    {
        public ExEntryPhoneView() : base()
        {
            // Only the keyboard type differs; input is not validated beyond the base rule.
            Keyboard = Keyboard.Telephone;
        }
    }

    public class ExEntryEmailView : ExEntryView
    {
        public ExEntryEmailView() : base()
        {
            Keyboard = Keyboard.Email;
        }
    }

    public class ExEntryPasswordView : ExEntryView
    {
        public ExEntryPasswordView() : base()
        {
            // Masks the typed characters; validation is unchanged from the base.
            IsPassword = true;
        }
    }
}
