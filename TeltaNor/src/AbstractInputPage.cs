using Xamarin.Forms;

namespace TeltaNor
{
    /// <summary>
    /// Base of the input pages built over a Specification, which the page shows by binding to it.
    /// </summary>
    public abstract class AbstractInputPage : ContentPage
    {
        protected AbstractInputPage(Specification spec)
        {
            BindingContext = spec;
        }
    }
}
