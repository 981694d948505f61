/*
 * Android effect in the "TeltaNor" resolution group that strips the native background, margins and
 * padding from an EditText control and the padding from its container. The Attached flag makes the
 * changes run at most once until the effect is detached.
 */
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;

[assembly: ResolutionGroupName("TeltaNor")]
[assembly: ExportEffect(typeof(TeltaNor.Droid.Effects.BorderlessInputEffect), "BorderlessInputEffect")]
namespace TeltaNor.Droid.Effects
{
    public class BorderlessInputEffect : PlatformEffect
    {
        private bool Attached { get; set; } = false;
        public static void Initialize() { }

        protected override void OnAttached()
        {
            if (!Attached)
            {
                if (Control is EditText)
                {
                    Control.Background = null;
                    // The current layout parameters are copied into margin-aware ones so the
                    // margins can be zeroed while width and height are kept.
                    ViewGroup.MarginLayoutParams layoutParams = new ViewGroup.MarginLayoutParams(
                        Control.LayoutParameters);
                    layoutParams.SetMargins(0, 0, 0, 0);
                    Control.LayoutParameters = layoutParams;
                    Control.SetPadding(0, 0, 0, 0);
                    Container.SetPadding(0, 0, 0, 0);
                }
                Attached = true;
            }
        }

        protected override void OnDetached()
        {
            if (Attached) Attached = false;
        }
    }
}
