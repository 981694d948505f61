using System.Text.RegularExpressions;

using Xamarin.Forms;

namespace TeltaNor
{
    /** what OnEntryViewTextChanged() does is as follows:
     *     if newly input string is valid,
     *        assign newly input string to the Text (strValue)
     *     else
     *        assign old Text to the EntryView.Text.
     */
    public class ExEntryNumericCell : ExEntryCell
    {
        /// <summary>
        /// The input ignores touches until focused, so a tap lands on the cell and OnTapped selects
        /// all instead of placing the cursor.
        /// </summary>
        public ExEntryNumericCell()
        {
            SetEntryViewInputTransparent(true);
            Keyboard = Keyboard.Numeric;
            HrzTextAlignment = TextAlignment.End;
        }

        protected override void OnTappedUpdate()
        {
            EntryViewSelectAll();
        }

        protected override void OnEntryViewFocusedUpdate()
        {
            SetEntryViewInputTransparent(false);
        }

        protected override void OnEntryViewUnFocusedUpdate()
        {
            SetEntryViewInputTransparent(true);
        }

        protected override bool Validate(string strValue)
        {
            // Accepts an optional leading minus, digits and at most one dot, e.g. "-", ".", "12.",
            // "-0.5"; rejects "1-2" and "1.2.3".
            return string.IsNullOrEmpty(strValue) || Regex.IsMatch(strValue, @"^(-)?\d*\.?\d*$", RegexOptions.IgnoreCase); ;
        }
    }
}
