/*
 * A password input control built around the entry and label views set up by InitializeComponent,
 * with bindable properties for label, text, alignment, placeholder, keyboard, enabled state and
 * password display. Each edit in the entry goes through the overridable Validate hook. Accepted
 * text is copied into the two-way Text property, and rejected edits are put back to the previous
 * text. On UWP the entry starts out ignoring input and outside the tab order: a tap sends an
 * input-view update through the App, and IInputView.EnableInput and DisableInput switch the entry
 * on and off. On other platforms a tap focuses the entry directly, and overridable hooks handle
 * the tap and focus changes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExPasswordView : ContentView, IInputView
    {
        //***********************
        //BIND
        //***********************

        #region Bindable Properties

        public static readonly BindableProperty LabelProperty = BindableProperty.Create(
                nameof(Label),
                typeof(string),
                typeof(ExPasswordView));

        /// <summary>
        /// Two-way binding lets text accepted in OnEntryViewTextChanged flow back to the bound
        /// source; the default is null.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
                    nameof(Text),
                    typeof(string),
                    typeof(ExPasswordView),
                    null,
            BindingMode.TwoWay);

        public static readonly BindableProperty HrzTextAlignmentProperty = BindableProperty.Create(
                  nameof(HrzTextAlignment),
                  typeof(TextAlignment),
                  typeof(ExPasswordView),
                  TextAlignment.Start);

        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
                    nameof(Placeholder),
                    typeof(string),
                    typeof(ExPasswordView));

        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(
                    nameof(Keyboard),
                    typeof(Keyboard),
                    typeof(ExPasswordView),
                    Keyboard.Default);

        public static readonly BindableProperty IsEntryEnabledProperty = BindableProperty.Create(
                    nameof(IsEntryEnabled),
                    typeof(bool),
                    typeof(ExPasswordView),
                    true);

        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(
                    nameof(IsPassword),
                    typeof(bool),
                    typeof(ExPasswordView),
                    false);

        public static readonly BindableProperty PasswordVisibilityToggleProperty = BindableProperty.Create(
                    nameof(PasswordVisibilityToggle),
                    typeof(bool),
                    typeof(ExPasswordView),
                    false);

        #endregion

        //***********************
        //DEFINE
        //***********************

        #region Define

        public ExPasswordView()
        {
            InitializeComponent();

            // On UWP the entry ignores input and is not a tab stop until IInputView.EnableInput
            // turns both back on.
            if (Device.RuntimePlatform == Device.UWP)
            {
                SetEntryViewInputTransparent(true);
                EntryView.IsTabStop = false;
            }
        }

        public string Label
        {
            set { SetValue(LabelProperty, value); }
            get { return (string)GetValue(LabelProperty); }
        }

        public string Text
        {
            set
            {
                SetValue(TextProperty, value);
                // A null or empty value sets PasswordVisibilityToggle to true. This runs only
                // through this setter, as OnEntryViewTextChanged uses it; a binding that writes
                // TextProperty directly skips it.
                if (string.IsNullOrEmpty(value))
                {
                    PasswordVisibilityToggle = true;
                }
            }
            get { return (string)GetValue(TextProperty); }
        }

        public TextAlignment HrzTextAlignment
        {
            set { SetValue(HrzTextAlignmentProperty, value); }
            get { return (TextAlignment)GetValue(HrzTextAlignmentProperty); }
        }

        public string Placeholder
        {
            set { SetValue(PlaceholderProperty, value); }
            get { return (string)GetValue(PlaceholderProperty); }
        }

        public Keyboard Keyboard
        {
            set { SetValue(KeyboardProperty, value); }
            get { return (Keyboard)GetValue(KeyboardProperty); }
        }

        public bool IsEntryEnabled
        {
            // Label opacity is worked out from the label's text colour and the new enabled state
            // before the value is stored; a binding that writes IsEntryEnabledProperty directly
            // skips this step.
            set { LabelView.Opacity = ViewUtil.LabelOpacity(LabelView.TextColor, value); SetValue(IsEntryEnabledProperty, value); }
            get { return (bool)GetValue(IsEntryEnabledProperty); }
        }

        public bool IsPassword
        {
            set { SetValue(IsPasswordProperty, value); }
            get { return (bool)GetValue(IsPasswordProperty); }
        }

        public bool PasswordVisibilityToggle
        {
            set { SetValue(PasswordVisibilityToggleProperty, value); }
            get { return (bool)GetValue(PasswordVisibilityToggleProperty); }
        }

        private void OnEntryViewTextChanged(object sender, TextChangedEventArgs args)
        {
            bool bValid = false;

            // If Validate rejects the new text, Text keeps its last accepted value and the entry
            // is written back to OldTextValue. For example, if "ab" is rejected after "a", the
            // entry shows "a" again.
            if (Validate(args.NewTextValue))
            {
                Text = args.NewTextValue;
                bValid = true;
            }

            ((Entry)sender).Text = (bValid == true) ? args.NewTextValue : args.OldTextValue;
        }

        private void OnEntryViewCompleted(object sender, EventArgs args)
        {
            // The entry's Completed event is passed on with this control as sender and empty event
            // args.
            OnCompleted?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        //***********************
        //EVENT
        //***********************

        #region Event

        protected virtual bool Validate(string strValue)
        {
            // The base class accepts every value; a derived class overrides this to refuse edits.
            return true;
        }

        public event EventHandler<EventArgs> OnCompleted;

        #endregion

        private void OnTapped(object sender, EventArgs e)
        {
            // On UWP a tap on an enabled entry that has no focus asks the App to update input
            // views instead of focusing. Elsewhere the tap asks for focus, and OnTappedUpdate runs
            // only if Focus returns true.
            if (Device.RuntimePlatform == Device.UWP)
            {
                if (IsEntryEnabled == true)
                {
                    if (false == EntryView.IsFocused)
                    {
                        UpdateParentInputViews();
                    }
                }
            }
            else
            {
                if (IsEntryEnabled == true)
                {
                    if (true == EntryView.Focus())
                    {
                        OnTappedUpdate();
                    }
                }
            }
        }

        private void OnEntryViewFocused(object sender, FocusEventArgs e)
        {
            // The focus and unfocus hooks are called only on platforms other than UWP.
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

        protected void EntryViewSelectAll()
        {
            EntryView.CursorPosition = 0;
            // The selection starts at 0 and covers the whole text: "abcd" gives cursor 0 and
            // length 4, and null or empty text gives length 0.
            EntryView.SelectionLength = string.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }

        protected void EntryViewSetCursorPositionEnd()
        {
            // The cursor goes after the last character: "abcd" puts it at 4, and empty or null
            // text puts it at 0.
            EntryView.CursorPosition = string.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }

        protected virtual void OnTappedUpdate()
        {
            // The default tap behaviour puts the cursor at the end; derived classes may override
            // it, for example to select all.
            EntryViewSetCursorPositionEnd();
        }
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
        /// Wraps this control in an MCNotifierInfoInputViewUpdate and hands it to the running App;
        /// the cast throws InvalidCastException if App.Current is not an App.
        /// </summary>
        void UpdateParentInputViews()
        {
            ((App)App.Current).OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(this));
        }

        void IInputView.EnableInput()
        {
            // Acts only when IsEntryEnabled is true, so a disabled control keeps its current input
            // state. Enabling makes the entry a tab stop with TabIndex 1 that takes input.
            if (IsEntryEnabled == true)
            {
                EntryView.IsTabStop = true;
                SetEntryViewInputTransparent(false);
                EntryView.TabIndex = 1;
            }
        }

        void IInputView.DisableInput()
        {
            // This reverses EnableInput: TabIndex goes back to 0, the entry stops being a tab stop
            // and it ignores input again.
            if (IsEntryEnabled == true)
            {
                EntryView.TabIndex = 0;
                EntryView.IsTabStop = false;
                SetEntryViewInputTransparent(true);
            }
        }
    }
}
