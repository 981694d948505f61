/*
 * Meter form: after the base load, when exactly three sections exist and the third starts with a
 * float parameter, that parameter is kept, and DoUpdate refreshes only it instead of every
 * calculated parameter.
 */
using TeltaNor.Model;

namespace TeltaNor.ViewModel
{
    public class PointDataFormMeterViewModel : PointDataFormBaseViewModel
    {
        public PointDataFormMeterViewModel(PointPageViewModel oPoint, PointDataFormBaseModel oModel): base(oPoint, oModel)
        {
        }

        private PointDataParamFloatViewModel Change { get; set; } = null;

        public override void Load()
        {
            base.Load();
            if (Sections.Count == 3)
            {
                PointDataParamFloatViewModel oParam = Sections[2].Items[0] as PointDataParamFloatViewModel;
                if (oParam != null)
                {
                    Change = oParam;
                }
            }
        }

        protected override void DoUpdate()
        {
            // With no such parameter, Update notifies nothing.
            Change?.SetPropertyNotifyValue();
        }
    }
}
