/*
 * Android side of a tap effect. Attaching makes the control, or the container when there is no
 * native control, clickable and hooks its Click event. Each click runs the command and parameter
 * read from the Forms element through TeltaNor.Effects.TappedEffect. Detaching unhooks the handler
 * from the same view.
 */
using Android.Views;
using TeltaNor.Effects;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(TeltaNor.Droid.Effects.TappedEffect), "TappedEffect")]
namespace TeltaNor.Droid.Effects
{
    public class TappedEffect : PlatformEffect
    {
        private bool Attached { get; set; } = false;
        public static void Initialize() { }

        protected override void OnAttached()
        {
            if (!Attached)
            {
                if (Control != null)
                {
                    Control.Clickable = true;
                    Control.Click += Control_Click;
                }
                else
                {
					Container.Clickable = true;
					Container.Click += Control_Click;
                }
                Attached = true;
            }
        }

        /// <summary>
        /// Command and parameter are read per click; a null command makes the tap a no-op.
        /// </summary>
        private void Control_Click(object sender, EventArgs e)
        {
            var command = TeltaNor.Effects.TappedEffect.GetCommand(Element);
            if (command == null) return;
            command.Execute(TeltaNor.Effects.TappedEffect.GetCommandParameter(Element));
        }

        protected override void OnDetached()
        {
            if (Attached)
            {
                if (Control != null)
                {
                    Control.Clickable = true;
                    Control.Click -= Control_Click;
                }
                else
                {
                    Container.Clickable = true;
                    Container.Click -= Control_Click;
                }
                Attached = false;
            }
        }
    }
}
