/*
 * An entry cell set up to show the telephone keyboard.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class ExEntryPhoneCell : ExEntryCell
    {
        public ExEntryPhoneCell()
        {
            Keyboard = Keyboard.Telephone;
        }
    }
}
