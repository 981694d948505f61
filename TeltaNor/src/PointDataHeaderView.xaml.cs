/*
 * Code-behind for a reusable content view whose layout is defined entirely in XAML.
 */
using TeltaNor.Model;
using TeltaNor.Utility;
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
	public partial class PointDataHeaderView : ContentView
	{
		public PointDataHeaderView()
		{
			InitializeComponent();
		}
	}
}
