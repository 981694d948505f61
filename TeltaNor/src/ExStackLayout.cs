using Xamarin.Forms;

namespace TeltaNor
{
    /// <summary>
    /// A stack layout that can leave exactly one child accepting input.
    /// </summary>
    public class ExStackLayout : StackLayout
    {
        public ExStackLayout() { }

        // Disable input to child views, except the specific one.
        // set 'null' to disable input to every child views.
        public void UpdateInputViews(IInputView oEnableView)
        {
            // Only direct children that implement IInputView are affected; nested views are left
            // as they are.
            foreach (View child in this.Children)
            {
                var childview = child as IInputView;

                if (childview != null)
                {
                    childview.DisableInput();
                }
            }

            // The enabled view is enabled even if it is not a child of this layout.
            if (oEnableView != null)
            {
                oEnableView.EnableInput();
            }
        }
    }
}
