/*
 * Code-behind for a page whose layout is loaded from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PointDetailPage : ContentPage
	{
		public PointDetailPage()
		{
			InitializeComponent();
		}
	}
}
