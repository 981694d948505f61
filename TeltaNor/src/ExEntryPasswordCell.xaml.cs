/*
 * An entry cell that masks its input by setting IsPassword on construction.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class ExEntryPasswordCell : ExEntryCell
    {
        public ExEntryPasswordCell()
        {
            IsPassword = true;
        }
    }
}
