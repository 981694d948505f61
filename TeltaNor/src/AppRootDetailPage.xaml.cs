/*
 * Content page whose constructor builds its UI from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppRootDetailPage : ContentPage
    {
        public AppRootDetailPage()
        {
            InitializeComponent();
		}
	}
}
