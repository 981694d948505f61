/*
 * Android side of a long-press effect. Attaching hooks the native long-click event of the control,
 * or of the container when the element has no native control. Each long click runs the command
 * stored on the Forms element through TeltaNor.Effects.LongPressedEffect, passing that element's
 * command parameter. Detaching unhooks the same view.
 */
using Android.Views;
using TeltaNor.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(TeltaNor.Droid.Effects.LongPressedEffect), "LongPressedEffect")]
namespace TeltaNor.Droid.Effects
{
    public class LongPressedEffect : PlatformEffect
    {
        private bool Attached { get; set; } = false;
        public static void Initialize() { }

        protected override void OnAttached()
        {
            if (!Attached)
            {
                if (Control != null)
                {
                    Control.LongClickable = true;
                    Control.LongClick += Control_LongClick;
                }
                else
                {
                    Container.LongClickable = true;
                    Container.LongClick += Control_LongClick;
                }
                Attached = true;
            }
        }

        /// <summary>
        /// The command is looked up at click time, so a command set after attachment is still used;
        /// with no command the click does nothing.
        /// </summary>
        private void Control_LongClick(object sender, Android.Views.View.LongClickEventArgs e)
        {
            var command = TeltaNor.Effects.LongPressedEffect.GetCommand(Element);
            if (command == null) return;
            command.Execute(TeltaNor.Effects.LongPressedEffect.GetCommandParameter(Element));
        }

        protected override void OnDetached()
        {
            if (Attached)
            {
                // The same null test as in OnAttached picks the view, so the handler is removed
                // from the view it was added to.
                if (Control != null)
                {
                    Control.LongClickable = true;
                    Control.LongClick -= Control_LongClick;
                }
                else
                {
                    Container.LongClickable = true;
                    Container.LongClick -= Control_LongClick;
                }
                Attached = false;
            }
        }
    }
}
