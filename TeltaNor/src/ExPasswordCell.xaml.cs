/*
 * A Xamarin.Forms table cell that pairs the LabelView and EntryView created by InitializeComponent
 * and exposes their settings as bindable properties. Edits typed into the entry pass through
 * Validate. Accepted text is written to the two-way Text property, and rejected text is replaced
 * by the previous value. Tapping an enabled cell focuses the entry and calls a virtual hook, which
 * by default moves the cursor to the end. Focus changes reach their own empty virtual hooks, and
 * pressing return raises OnCompleted.
 */
using TeltaNor.Effects;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExPasswordCell : ViewCell
    {
        /// <summary>
        /// InitializeComponent must run before anything touches LabelView or EntryView. The
        /// IsEntryEnabled setter and the cursor helpers dereference those fields.
        /// </summary>
        public ExPasswordCell()
        {
            InitializeComponent();
        }

        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(propertyName: "Label", returnType: typeof(string), declaringType: typeof(ExEntryCell));

        public string Label
        {
            set { SetValue(LabelProperty, value); }
            get { return (string)GetValue(LabelProperty); }
        }

        /// <summary>
        /// Two-way by default, so the text accepted in OnEntryViewTextChanged flows back to a bound
        /// source without extra binding setup.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(propertyName: "Text", returnType: typeof(string), declaringType: typeof(ExEntryCell), defaultBindingMode: BindingMode.TwoWay);

        public string Text
        {
            set
            {
                SetValue(TextProperty, value);
                // Clearing the text turns the visibility toggle back on. Null counts as cleared
                // text.
                if (string.IsNullOrEmpty(value)) PasswordVisibilityToggle = true;
            }
            get { return (string)GetValue(TextProperty); }
        }

        public static readonly BindableProperty HrzTextAlignmentProperty =
            BindableProperty.Create(propertyName: "HrzTextAlignment", returnType: typeof(TextAlignment), declaringType: typeof(ExEntryCell), defaultValue: TextAlignment.Start);

        public TextAlignment HrzTextAlignment
        {
            set { SetValue(HrzTextAlignmentProperty, value); }
            get { return (TextAlignment)GetValue(HrzTextAlignmentProperty); }
        }

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(propertyName: "Placeholder", returnType: typeof(string), declaringType: typeof(ExEntryCell));

        public string Placeholder
        {
            set { SetValue(PlaceholderProperty, value); }
            get { return (string)GetValue(PlaceholderProperty); }
        }

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(propertyName: "Keyboard", returnType: typeof(Keyboard), declaringType: typeof(ExEntryCell), defaultValue: Keyboard.Default);

        public Keyboard Keyboard
        {
            set { SetValue(KeyboardProperty, value); }
            get { return (Keyboard)GetValue(KeyboardProperty); }
        }

        public static readonly BindableProperty IsEntryEnabledProperty =
            BindableProperty.Create(propertyName: "IsEntryEnabled", returnType: typeof(bool), declaringType: typeof(ExEntryCell), defaultValue: true);

        public bool IsEntryEnabled
        {
            set
            {
                // The opacity is derived from the label's current text color and the new enabled
                // state, and it is applied before the value is stored.
                LabelView.Opacity = ViewUtil.LabelOpacity(LabelView.TextColor, value);
                SetValue(IsEntryEnabledProperty, value);
            }
            get { return (bool)GetValue(IsEntryEnabledProperty); }
        }

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create(propertyName: "IsPassword", returnType: typeof(bool), declaringType: typeof(ExEntryCell), defaultValue: false);

        public bool IsPassword
        {
            set { SetValue(IsPasswordProperty, value); }
            get { return (bool)GetValue(IsPasswordProperty); }
        }

        /// <summary>
        /// Defaults to false. The Text setter turns it on whenever the text becomes null or empty.
        /// </summary>
        public static readonly BindableProperty PasswordVisibilityToggleProperty =
            BindableProperty.Create(propertyName: "PasswordVisibilityToggle", returnType: typeof(bool), declaringType: typeof(ExEntryCell), defaultValue: false);

        public bool PasswordVisibilityToggle
        {
            set { SetValue(PasswordVisibilityToggleProperty, value); }
            get { return (bool)GetValue(PasswordVisibilityToggleProperty); }
        }

        /// <summary>
        /// When Validate accepts the new value, Text takes that value and the entry keeps it. When
        /// Validate rejects it, Text is left unchanged and the entry is reset to the old value. For
        /// example, if a subclass rejects letters, typing "a" after "12" puts "12" back.
        /// </summary>
        void OnEntryViewTextChanged(object sender, TextChangedEventArgs args)
        {
            bool changed = false;
            if (!Validate(args.NewTextValue) ?
                        false :
                        true)
            {
                Text = args.NewTextValue;
                changed = true;
            }
            ((Entry)sender).Text = changed ? args.NewTextValue : args.OldTextValue;
        }

        void OnEntryViewCompleted(object sender, System.EventArgs args)
        {
            OnCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The base implementation accepts every value. Subclasses override it to filter what
        /// OnEntryViewTextChanged lets through.
        /// </summary>
        protected virtual bool Validate(string strValue)
        {
            return true;
        }

        public event EventHandler<EventArgs> OnCompleted;

        /// <summary>
        /// Focus() reports whether focus was obtained, so the hook runs only when the cell is
        /// enabled and the entry actually took focus.
        /// </summary>
        void OnTapped(object sender, EventArgs e)
        {
            if (IsEntryEnabled && EntryView.Focus())
            {
                OnTappedUpdate();
            }
        }
        void OnEntryViewFocused(object sender, FocusEventArgs e)
        {
            OnEntryViewFocusedUpdate();
        }
        void OnEntryViewUnFocused(object sender, FocusEventArgs e)
        {
            OnEntryViewUnFocusedUpdate();
        }
        /// <summary>
        /// Selects the whole text from position 0. For "abc" the selection length is 3; for null or
        /// empty text it is 0.
        /// </summary>
        protected void EntryViewSelectAll()
        {
            EntryView.CursorPosition = 0;
            EntryView.SelectionLength = string.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }
        /// <summary>
        /// For "abc" the cursor goes to 3; for null or empty text it goes to 0.
        /// </summary>
        protected void EntryViewSetCursorPositionEnd()
        {
            EntryView.CursorPosition = string.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }
        /// <summary>
        /// By default a tap leaves the cursor after the last character. Overrides can choose
        /// another behavior, such as EntryViewSelectAll.
        /// </summary>
        protected virtual void OnTappedUpdate()
        {
            EntryViewSetCursorPositionEnd();
        }
        /// <summary>
        /// Empty by default; subclasses override these to react when the entry gains or loses
        /// focus.
        /// </summary>
        protected virtual void OnEntryViewFocusedUpdate() { }
        protected virtual void OnEntryViewUnFocusedUpdate() { }
        /// <summary>
        /// When set to true, the entry stops receiving touch input itself, and that input goes to
        /// what lies beneath it.
        /// </summary>
        protected void SetEntryViewInputTransparent(bool bValue)
        {
            EntryView.InputTransparent = bValue;
        }
    }
}
