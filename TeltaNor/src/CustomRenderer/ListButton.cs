/*
 * Button subclass that adds no members or behavior beyond the base Button.
 */
namespace TeltaNor.CustomRenderer
{
    public class ListButton : Xamarin.Forms.Button
    {
        public ListButton() : base()
        {
        }
    }
}
