/*
 * A labelled multi-line text input: its bindable properties feed the XAML-defined editor, and its
 * Text takes only edits that pass the overridable Validate check. On UWP the inner editor starts
 * input-transparent and out of the tab order. A tap then sends an input-view update notification
 * through the App, and the IInputView EnableInput and DisableInput calls switch the editor between
 * those states. The editor's Completed event is re-raised as OnCompleted.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ExEditorView : ContentView, IInputView
	{	
		public static readonly BindableProperty LabelProperty = BindableProperty.Create ("Label", typeof(string), typeof(ExEditorView), null, BindingMode.OneWay);
		/// <summary>
		/// Two-way, so text accepted in OnEditorViewTextChanged flows back to the bound source.
		/// </summary>
		public static readonly BindableProperty TextProperty = BindableProperty.Create ("Text", typeof(string), typeof(ExEditorView), null, BindingMode.TwoWay);
		public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create ("Placeholder", typeof(string), typeof(ExEditorView), null, BindingMode.OneWay);		
		public static readonly BindableProperty KeyboardProperty = BindableProperty.Create ("Keyboard", typeof(Keyboard), typeof(ExEditorView), Keyboard.Default, BindingMode.OneWay);		
		public static readonly BindableProperty IsEditorEnabledProperty = BindableProperty.Create ("IsEditorEnabled", typeof(bool), typeof(ExEditorView), true, BindingMode.OneWay);
		public static readonly BindableProperty AutoSizeProperty = BindableProperty.Create ("AutoSize", typeof(EditorAutoSizeOption), typeof(ExEditorView), EditorAutoSizeOption.Disabled, BindingMode.OneWay);

		public ExEditorView ()
		{
			InitializeComponent ();
			// On UWP the editor cannot take touch or tab focus until EnableInput runs.
			if (Device.RuntimePlatform == "UWP") {
				this.EntryView.InputTransparent = true;
				this.EntryView.IsTabStop = false;
			}
		}

		public string Label {
			get { return (( string )GetValue ( LabelProperty )); }
			set { SetValue( LabelProperty, value ); }
		}

		public string Text {
			get { return (( string )GetValue ( TextProperty )); }
			set { SetValue( TextProperty, value ); }
		}

		public string Placeholder{
			get { return (( string )GetValue ( PlaceholderProperty )); }
			set { SetValue( PlaceholderProperty, value ); }
		}

		public Keyboard Keyboard {
			get { return (( Keyboard )GetValue ( KeyboardProperty )); }
			set { SetValue( KeyboardProperty, value ); }
		}

		public bool IsEditorEnabled {
			get { return (( bool )GetValue ( IsEditorEnabledProperty )); }
			set { SetValue( IsEditorEnabledProperty, value ); }
		}

		public EditorAutoSizeOption AutoSize {
			get { return (( EditorAutoSizeOption )GetValue ( AutoSizeProperty )); }
			set { SetValue( AutoSizeProperty, value ); }
		}

		/// <summary>
		/// A rejected edit resets the editor to OldTextValue and leaves Text unchanged. Accepted
		/// text is stored in Text and then written back to the editor.
		/// </summary>
		void OnEditorViewTextChanged( object sender, TextChangedEventArgs args ){
			bool isValid = false;
			if (this.Validate( args.NewTextValue )) {
				this.Text = args.NewTextValue;
				isValid = true;
			}			
			(( Editor )sender).Text = isValid ? args.NewTextValue : args.OldTextValue;
		}

		void OnEditorViewCompleted ( object sender, EventArgs args ){					
			this.OnCompleted ?.Invoke (this, EventArgs.Empty);
		}
			
		/// <summary>
		/// Subclasses override this to filter input; the base accepts every string, including null
		/// and empty.
		/// </summary>
		protected virtual bool Validate( string strValue){
			return true;	
		}
		public event EventHandler<EventArgs> OnCompleted;

		void OnTapped( object sender, EventArgs e ){
			if (Device.RuntimePlatform == "UWP") {
				// Only an enabled editor that is not already focused sends the notification, so
				// taps on a focused editor do nothing.
				if (this.IsEditorEnabled && !this.EntryView.IsFocused) {					
					UpdateParentInputViews ();
				}
			}
		}

		void UpdateParentInputViews(){
			(( App )Application.Current).OnMessagingCenterNotify (new MCNotifierInfoInputViewUpdate ( this ));
		}


		/// <summary>
		/// Skipped when IsEditorEnabled is false, leaving the editor's input state as it was.
		/// </summary>
		void IInputView.EnableInput(){
			if (this.IsEditorEnabled) {
				this.EntryView.IsTabStop = true;
				this.EntryView.InputTransparent = false;
				this.EntryView.TabIndex = 1;
			}
		}

		/// <summary>
		/// Reverses EnableInput by setting TabIndex to 0 and removing the tab stop, and is likewise
		/// skipped when IsEditorEnabled is false.
		/// </summary>
		void IInputView.DisableInput(){
			if (this.IsEditorEnabled) {
				this.EntryView.TabIndex = 0;
				this.EntryView.IsTabStop = false;
				this.EntryView.InputTransparent = true;
			}
		}
	}
}
