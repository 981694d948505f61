/*
 * Entry subclass that adds no members or behavior beyond the base Entry.
 */
namespace TeltaNor.CustomRenderer
{
    public class HideKeyboardEntry : Xamarin.Forms.Entry
    {
        public HideKeyboardEntry() : base()
        {
        }
    }
}
