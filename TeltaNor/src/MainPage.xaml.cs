/*
 * Code-behind page whose constructor only loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
