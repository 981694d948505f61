/*
 * Android renderer for ListButton that turns off AutoPackage and makes the native button
 * non-focusable.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(TeltaNor.CustomRenderer.ListButton), typeof(TeltaNor.Droid.ListButtonRenderer))]
namespace TeltaNor.Droid
{
    public class ListButtonRenderer : ButtonRenderer
    {
        public ListButtonRenderer(Context context) : base(context)
        {
            base.AutoPackage = false;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            // Control exists only after base.OnElementChanged has run, so Focusable is set after
            // that call.
            this.Control.Focusable = false;
        }

    }
}
