/*
 * A list cell that hosts a text editor and exposes its label, text, placeholder, keyboard, enabled
 * state and auto-size mode as bindable properties. Each change to the editor's text passes through
 * Validate: accepted text is copied into Text, and rejected text is replaced with the previous
 * value. Completing the edit raises OnCompleted with the cell as sender. Subclasses restrict input
 * by overriding Validate.
 */
using TeltaNor.Effects;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExEditorCell : ViewCell
    {
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(propertyName: "Label",
                returnType: typeof(string),
                declaringType: typeof(ExEditorCell),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Binds two-way by default, so text copied into Text by the text-change handler reaches
        /// the bound source without extra setup.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(propertyName: "Text",
                returnType: typeof(string),
                declaringType: typeof(ExEditorCell),
                defaultValue: null,
                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(propertyName: "Placeholder",
                returnType: typeof(string),
                declaringType: typeof(ExEditorCell),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defaults to Keyboard.Default, so an unset property yields the standard keyboard.
        /// </summary>
        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(propertyName: "Keyboard",
                returnType: typeof(Keyboard),
                declaringType: typeof(ExEditorCell),
                defaultValue: Keyboard.Default,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defaults to true, so the editor is usable unless a binding turns it off.
        /// </summary>
        public static readonly BindableProperty IsEditorEnabledProperty =
            BindableProperty.Create(propertyName: "IsEditorEnabled",
                returnType: typeof(bool),
                declaringType: typeof(ExEditorCell),
                defaultValue: true,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defaults to Disabled, so the editor keeps a fixed height unless auto-sizing is
        /// requested.
        /// </summary>
        public static readonly BindableProperty AutoSizeProperty =
            BindableProperty.Create(propertyName: "AutoSize",
                returnType: typeof(EditorAutoSizeOption),
                declaringType: typeof(ExEditorCell),
                defaultValue: EditorAutoSizeOption.Disabled,
                defaultBindingMode: BindingMode.OneWay);


        /// <summary>
        /// Raised with this cell as sender and EventArgs.Empty, not with the editor's own
        /// arguments.
        /// </summary>
        public event EventHandler<EventArgs> OnCompleted;



        public ExEditorCell()
        {
            // Loads the compiled markup that builds the cell's view.
            InitializeComponent();
        }

        public string Label
        {
            set { SetValue(LabelProperty, value); }
            get { return (string)GetValue(LabelProperty); }
        }

        public string Text
        {
            set { SetValue(TextProperty, value); }
            get { return (string)GetValue(TextProperty); }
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

        public bool IsEditorEnabled
        {
            set { SetValue(IsEditorEnabledProperty, value); }
            get { return (bool)GetValue(IsEditorEnabledProperty); }
        }

        public EditorAutoSizeOption AutoSize
        {
            set { SetValue(AutoSizeProperty, value); }
            get { return (EditorAutoSizeOption)GetValue(AutoSizeProperty); }
        }

        /// <summary>
        /// Example: with a digits-only Validate and the editor holding "12", typing "12a" fails
        /// validation, so the editor is set back to "12" and Text stays "12".
        /// </summary>
        void OnEditorViewTextChanged(object sender, TextChangedEventArgs args)
        {
            // This flag ends up true only when the new text passes validation, and it selects
            // which value is written back to the editor.
            bool revert = false;

            if (Validate(args.NewTextValue))
            {
                Text = args.NewTextValue;
                revert = true;
            }

            var element = (Editor )sender;
            // Writing back the old value changes the editor's text again, so this handler runs
            // once more with that value as the new text.
            element.Text = revert ? args.NewTextValue : args.OldTextValue;
        }

        void OnEditorViewCompleted(object sender, EventArgs args)
        {
            // The null-conditional call does nothing when no listener is attached.
            OnCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Accepts every value, including null. An override that returns false makes the
        /// text-change handler restore the editor's previous text.
        /// </summary>
        protected virtual bool Validate(string strValue)
        {
            return true;
        }
    }
}
