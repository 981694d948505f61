/*
 * An entry cell set up to show the email keyboard.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class ExEntryEmailCell : ExEntryCell
    {
        public ExEntryEmailCell()
        {
            Keyboard = Keyboard.Email;
        }
    }
}
