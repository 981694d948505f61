/*
 * Builds a custom input page from the given Specification, passed unchanged to AbstractInputPage,
 * then loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomInputPage : AbstractInputPage
    {
        public CustomInputPage(Specification spec) : base(spec)
        {
            InitializeComponent();
        }
    }
}
