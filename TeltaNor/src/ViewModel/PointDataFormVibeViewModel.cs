/*
 * Vibration data form that builds its one section from the factory instead of running the standard
 * load. It runs collection under the point's command semaphore and posts progress, page-reload and
 * popup-close notices to the app's messaging center.
 */
using System;
using System.Threading.Tasks;
using TeltaNor.Model;
using TeltaNor.Resources.RESX;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    public class PointDataFormVibeViewModel : PointDataFormBaseViewModel {
        public PointDataFormVibeViewModel(PointPageViewModel oPoint, PointDataFormBaseModel oModel)
            : base( oPoint, oModel) {
        }

        private PointDataParamFloatViewModel Overall { get; set; }
        private PointDataParamVibeViewModel Vibe { get; set; }
        public override void Load() {
            PointDataFormVibeModel oModel = Model as PointDataFormVibeModel;
            if(oModel != null) {
                PointDataSectionViewModel oSection = PointDataViewModelFactory.GetSectionVibe(oModel, this);
                // The section is added only when it has exactly three items. Item 1 is expected to
                // be the overall float and item 2 the vibration parameter, and either property
                // stays null when its cast fails.
                if(oSection != null && oSection.Items.Count == 3) {
                    //Set Overall
                    PointDataParamFloatViewModel oOverall = oSection.Items[1] as PointDataParamFloatViewModel;
                    if(oOverall != null) {
                        Overall = oOverall;
                    }

                    //Set Vibe
                    PointDataParamVibeViewModel oVibe = oSection.Items[2] as PointDataParamVibeViewModel;
                    if(oVibe != null) {
                        Vibe = oVibe;
                    }

                    //Add Section
                    Sections.Add(oSection);
                }
            }
        }

        protected override void DoUpdate() {
        }
        protected override async Task<bool> DoCollect() {
            bool bRet = false;
            //Check Semaphore
            if(Point.SemaphoreCommandIU.Wait( 0)) {
                var oApp = ( App) Application.Current;
                oApp.OnMessagingCenterNotify( new MCNotifierInfoPointDataCollectProgress(string.Empty));

                try {
                    // The result is true only when the base collection succeeds, and only then is
                    // the point page asked to reload.
                    if(await base.DoCollect()) {
                        //Refresh Point
                        bRet = true;
                        oApp.OnMessagingCenterNotify( new MCNotifierInfoPointPageLoad());
                    }

                } catch(Exception oEx) {
                    // An exception is logged and leaves the result false.
                    App.Logger.LogException( oEx);
                } finally {
                    oApp.OnMessagingCenterNotify( new MCNotifierInfoPopupPageClose());

                    //Release Semaphore
                    if(Point.SemaphoreCommandIU.CurrentCount < 1) {
                        Point.SemaphoreCommandIU.Release();
                    }
                }
            } else {
                bRet = true;
            }

            return bRet;
        }
    }
}
