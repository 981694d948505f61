/*
 * Displays a single vibration float value by binding the whole view to the given view model, and
 * does nothing when asked to update.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TeltaNor.ViewModel;


namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewValueVibeFloat : ContentView, IPointDataBaseCell
    {
        public PointDataViewValueVibeFloat(
            PointDataValueVibeFloatViewModel oViewNodel
        )
        {
            InitializeComponent();

            BindingContext = oViewNodel;
        }

        void IPointDataBaseCell.UpdateView()
        {
        }
    }
}
