/*
 * Thermometer form: Load builds a single two-item section from the thermo model, keeping the
 * collect command and the temperature parameter. CollectOpen subscribes to temperature readings
 * and device connection states, and CollectClose removes those subscriptions; a collect closes
 * first, then collects through the model. A successful reading is written into the temperature
 * parameter and reloads the point page, while a failed one raises an alert. A changed connection
 * state updates the command and may vibrate the device.
 */
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Essentials;

using TeltaNor.Model;
using System;


namespace TeltaNor.ViewModel
{
    public class PointDataFormThermoViewModel : PointDataFormBaseViewModel
    {
        public PointDataFormThermoViewModel(PointPageViewModel oPoint, PointDataFormBaseModel oModel) : base(oPoint, oModel)
        {
        }

        PointDataParamFloatViewModel Temperature { get; set; } = null;
        PointDataParamCollectViewModel CollectCmd { get; set; } = null;

        public override void Load()
        {
            PointDataFormThermoModel oThermoModel = this.Model as PointDataFormThermoModel;
            if (oThermoModel != null)
            {
                PointDataSectionViewModel oSectionViewModel = PointDataViewModelFactory.GetSectionThermo(oThermoModel, this);
                // The section is used only with exactly two items, command first and temperature
                // second; otherwise Sections stays empty and both properties stay null.
                if ((oSectionViewModel != null) && (oSectionViewModel.Items.Count == 2))
                {
                    PointDataParamCollectViewModel oCmdViewModel = oSectionViewModel.Items[0] as PointDataParamCollectViewModel;
                    if (oCmdViewModel != null)
                    {
                        CollectCmd = oCmdViewModel;
                    }
                    PointDataParamFloatViewModel oParamViewModel = oSectionViewModel.Items[1] as PointDataParamFloatViewModel;
                    if (oParamViewModel != null)
                    {
                        Temperature = oParamViewModel;
                    }
                    Sections.Add(oSectionViewModel);
                }
            }
        }

        /// <summary>
        /// Left empty, so Update only updates the model and sends no parameter notifications.
        /// </summary>
        protected override void DoUpdate()
        {
        }

        protected override async Task<bool> DoCollect() // async task
        {
            // Collecting ends the reading subscriptions and the model's open collection before the
            // model's Collect runs; after ConfigureAwait(false) the rest may continue off the
            // captured context.
            await base.CollectClose();
            return await base.DoCollect().ConfigureAwait(false);
        }

        public override async Task<bool> CollectOpen()
        {
            // Both subscriptions are keyed by this instance and the notifier ID string, the same
            // pair CollectClose uses to unsubscribe.
            MessagingCenter.Subscribe<MCNotifierTemperatureReading, MCNotifierInfoTemperatureReading>(this, MCNotifierInfoTemperatureReading.NotifierID.ToString(), (oSender, oInfo) => OnMessagingCenterTemperatureReading(oSender, oInfo));
            MessagingCenter.Subscribe<MCNotifierDeviceConnected, MCNotifierInfoDeviceConnected>(this, MCNotifierInfoDeviceConnected.NotifierID.ToString(), (oSender, oInfo) => OnMessagingCenterDeviceConnected(oSender, oInfo));
            return await base.CollectOpen();
        }

        public override async Task<bool> CollectClose()
        {
            MessagingCenter.Unsubscribe<MCNotifierTemperatureReading, MCNotifierInfoTemperatureReading>(this, MCNotifierInfoTemperatureReading.NotifierID.ToString());
            MessagingCenter.Unsubscribe<MCNotifierDeviceConnected, MCNotifierInfoDeviceConnected>(this, MCNotifierInfoDeviceConnected.NotifierID.ToString());
            return await base.CollectClose();
        }

        private void OnMessagingCenterTemperatureReading(object oSender, MCNotifierInfoTemperatureReading oInfo)
        {
            App oApp = (App)Application.Current;
            if (DataAcquered.EnumResult.Success == oInfo.TempData.ResultCode)
            {
                // The read-only flag is saved, lifted for the write and restored, so a device
                // reading can be written even into a read-only parameter.
                bool bSaveIsReadOnly = Temperature.Model.IsReadOnly;
                Temperature.Model.IsReadOnly = false;
                Temperature.SetValue(oInfo.TempData.Temperature, false);
                Temperature.SetPropertyNotifyValue();
                Temperature.Model.IsReadOnly = bSaveIsReadOnly;
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPointPageLoad());
            }
            else
            {
                // A failed reading leaves the value unchanged and shows the error description from
                // BTDiagnostic in an alert.
                oApp.OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(TeltaNor.Resources.RESX.TeltaNorRes.IDS_BT_TemperatureDeviceScan, BTDiagnostic.GetErrorDescription(oInfo.TempData.ErrorCode), TeltaNor.Resources.RESX.TeltaNorRes.IDS_OK));
            }
        }

        private void OnMessagingCenterDeviceConnected(object oSender, MCNotifierInfoDeviceConnected oInfo)
        {
            if (CollectCmd != null)
            {
                // Repeated notifications of the current state are ignored; the state is compared
                // and stored as a short.
                if (((short)oInfo.State) != CollectCmd.ConnectState)
                {
                    CollectCmd.ConnectState = (short)oInfo.State;
                    bool bSpeak = false;
                    // Only the Collecting state vibrates; any exception from Vibration.Vibrate is
                    // swallowed, so the text refresh and point update still run.
                    switch (oInfo.State)
                    {
                        case MCNotifierInfoDeviceConnected.EnumState.Collecting:
                            bSpeak = true;
                            break;
                    }
                    if (bSpeak)
                    {
                        try
                        {
                            Vibration.Vibrate();
                        }
                        catch
                        { }
                    }
                    CollectCmd.SetPropertyNotifyText();
                    App oApp = (App)Application.Current;
                    oApp.OnMessagingCenterNotify(new MCNotifierInfoPointUpdate());
                }
            }
        }
    }
}
