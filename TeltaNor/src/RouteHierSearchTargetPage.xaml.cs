/*
 * Code-behind for a page built from compiled XAML; the constructor only loads it.
 */
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RouteHierSearchTargetPage : ContentPage
	{
		public RouteHierSearchTargetPage()
		{
			InitializeComponent();
		}
	}
}
