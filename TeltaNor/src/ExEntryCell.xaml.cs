/*
 * A list cell pairing a label with a text entry, whose settings are exposed as bindable
 * properties. Each edit in the entry is checked by the virtual Validate: accepted text is copied
 * into Text, and rejected text makes the entry revert to its previous value. Tapping the cell
 * focuses the entry, if it is enabled, and then runs a virtual hook. Subclasses change the
 * behaviour through Validate and the tap and focus hooks, using the protected selection and input
 * helpers.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExEntryCell : ViewCell
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(propertyName: "Label", returnType: typeof(string), declaringType: typeof(ExEntryCell),
                                                 defaultValue: default(string));

        /// <summary>
        /// Two-way by default, so text accepted in OnEntryViewTextChanged flows back to a bound
        /// source without the binding having to ask for it.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(propertyName: "Text", returnType: typeof(string), declaringType: typeof(ExEntryCell),
                                                 defaultValue: default(string),
                                                 defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty HrzTextAlignmentProperty = BindableProperty.Create(propertyName: "HrzTextAlignment", returnType: typeof(TextAlignment), declaringType: typeof(ExEntryCell),
                                                 defaultValue: TextAlignment.Start);

        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(propertyName: "Placeholder", returnType: typeof(string), declaringType: typeof(ExEntryCell),
                                                 defaultValue: default(string));

        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(propertyName: "Keyboard", returnType: typeof(Keyboard), declaringType: typeof(ExEntryCell),
                                                 defaultValue: Keyboard.Default);

        /// <summary>
        /// Defaults to true, so a new cell accepts taps and input until this is cleared.
        /// </summary>
        public static readonly BindableProperty IsEntryEnabledProperty = BindableProperty.Create(propertyName: "IsEntryEnabled", returnType: typeof(bool), declaringType: typeof(ExEntryCell),
                                                 defaultValue: true);

        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(propertyName: "IsPassword", returnType: typeof(bool), declaringType: typeof(ExEntryCell),
                                                 defaultValue: false);

        public ExEntryCell()
        {
            InitializeComponent();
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
            set { SetValue(HrzTextAlignmentProperty, value); }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }
        
        public bool IsEntryEnabled
        {
            get { return (bool)GetValue(IsEntryEnabledProperty); }
            set
            {
                // Label opacity is derived from the label's current colour and the new enabled
                // flag, and is set before the value is stored.
                LabelView.Opacity = ViewUtil.LabelOpacity(LabelView.TextColor, value);
                SetValue(IsEntryEnabledProperty, value);
            }
        }

        public bool IsPassword
        {
            get { return (bool)GetValue(IsPasswordProperty); }
            set { SetValue(IsPasswordProperty, value); }
        }

        /// <summary>
        /// If Validate accepts the new text, Text takes it and the entry keeps it. Otherwise Text
        /// is left unchanged and the entry is reset to the old text. For example, if "12" becomes
        /// "12a" and Validate rejects "12a", the entry shows "12" again.
        /// </summary>
        private void OnEntryViewTextChanged(object sender, TextChangedEventArgs args)
        {
            bool bUseNewValue = false;
            if (Validate(args.NewTextValue))
            {
                Text = args.NewTextValue;
                bUseNewValue = true;
            } 
            ((Entry)sender).Text = bUseNewValue ? args.NewTextValue : args.OldTextValue;
        }
		
		/// <summary>
		/// Re-raises completion with this cell, not the inner entry, as sender; with no subscribers
		/// nothing happens.
		/// </summary>
		private void OnEntryViewCompleted(object sender, EventArgs args)
        {
			OnCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The base version accepts any input, including null or empty text, so every edit reaches
        /// Text unless a subclass overrides this.
        /// </summary>
        protected virtual bool Validate(string strValue)
        {
            return true;
        }

        public event EventHandler<EventArgs> OnCompleted;

        /// <summary>
        /// Focus returns false when focus cannot be taken, so the hook runs only when the cell is
        /// enabled and the entry actually gained focus.
        /// </summary>
        private void OnTapped(object sender, EventArgs e)
        {
            if (IsEntryEnabled && EntryView.Focus())
            {
                OnTappedUpdate();
            }
        }

        private void OnEntryViewFocused(object sender, FocusEventArgs e)
        {
            OnEntryViewFocusedUpdate();
        }

        private void OnEntryViewUnFocused(object sender, FocusEventArgs e)
        {
            OnEntryViewUnFocusedUpdate();
        }

        /// <summary>
        /// Selects from index 0 to the end of the text; null or empty text gives a selection length
        /// of 0.
        /// </summary>
        protected void EntryViewSelectAll()
        {
            EntryView.CursorPosition = 0;
            EntryView.SelectionLength = string.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }

        /// <summary>
        /// Puts the caret after the last character, or at 0 when the text is null or empty.
        /// </summary>
        protected void EntryViewSetCursorPositionEnd()
        {
            EntryView.CursorPosition = string.IsNullOrEmpty(EntryView.Text) ? 0 : EntryView.Text.Length;
        }

        /// <summary>
        /// By default a tap leaves the caret at the end of the existing text.
        /// </summary>
        protected virtual void OnTappedUpdate()
        {
            EntryViewSetCursorPositionEnd();
        }

        /// <summary>
        /// Empty hook, run each time the entry gains focus; subclasses override it.
        /// </summary>
        protected virtual void OnEntryViewFocusedUpdate()
        {

        }

        /// <summary>
        /// Empty hook, run each time the entry loses focus; subclasses override it.
        /// </summary>
        protected virtual void OnEntryViewUnFocusedUpdate()
        {
        
        }

        /// <summary>
        /// When true, the entry does not take input itself and touches pass through it.
        /// </summary>
        protected void SetEntryViewInputTransparent(bool bValue)
        {
            EntryView.InputTransparent = bValue;
        }
    }
}
