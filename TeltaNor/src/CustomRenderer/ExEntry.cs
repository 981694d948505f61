/*
 * Entry subclass that adds no members or behavior beyond the base Entry.
 */
namespace TeltaNor.CustomRenderer
{
    public class ExEntry : Xamarin.Forms.Entry
    {
        public ExEntry() : base()
        {
        }
    }
}
