/*
 * Text cell whose text defaults to end alignment, for numeric values.
 */
namespace TeltaNor
{
	public class ExTextNumericCell : ExTextCell
	{
		public ExTextNumericCell() : base()
		{
			this.HrzTextAlignment = Xamarin.Forms.TextAlignment.End;
		}
	}
}
