/*
 * Form view model that, after the standard load, picks out one float parameter and re-raises its
 * Value change from the form's update hook, so a bound view reads it again; with OutBin unset the
 * hook does nothing.
 */
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    public class PointDataFormUsageViewModel : PointDataFormBaseViewModel {
        public PointDataFormUsageViewModel(PointPageViewModel oPoint, PointDataFormBaseModel oModel)
            : base( oPoint, oModel) {
        }

        private PointDataParamFloatViewModel OutBin { get; set; }

        public override void Load() {
            base.Load();

            //Set Out Bin Hack
            if(Sections.Count == 4) {
                PointDataParamFloatViewModel oView = Sections[3].Items[0] as PointDataParamFloatViewModel;
                if(oView != null) {
                    OutBin = oView;
                }
            }
        }

        protected override void DoUpdate() {
            OutBin?.SetPropertyNotifyValue();
        }
    }
}
