namespace TeltaNor
{
    /// <summary>
    /// Numeric 타입 Point의 Data를 보여주는 ViewCell
    /// </summary>
    /// <seealso cref="Xamarin.Forms.ViewCell" />
    public partial class PointDataNumericEntryCell : Xamarin.Forms.ViewCell
    {
        public PointDataNumericEntryCell()
        {
            InitializeComponent();
        }
    }
}
