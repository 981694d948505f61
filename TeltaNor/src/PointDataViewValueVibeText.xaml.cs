/*
 * A XAML content view for a point-data cell, bound to the view model passed to its constructor.
 */
using TeltaNor.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointDataViewValueVibeText : ContentView ,IPointDataBaseCell
    {
        public PointDataViewValueVibeText(PointDataValueVibeTextViewModel oViewNodel)
        {
            InitializeComponent();
            // Set after InitializeComponent so the loaded child elements inherit this view model
            // for their bindings.
            BindingContext = oViewNodel;
        }

        void IPointDataBaseCell.UpdateView()
        {
           
        }
    }
}
