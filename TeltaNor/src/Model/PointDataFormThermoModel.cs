/*
 * Drives a thermometer form whose first param is a collect command added in code and whose second
 * is a single temperature param from the database. The Bluetooth device is chosen once from
 * AppReg.TemperatureDevice when the form is built. When a device is configured, the temperature is
 * made read-only, and Collect and CollectClose start and stop the shared Bluetooth service. With
 * no device, Collect and CollectClose simply return true.
 */
using TeltaNor.Service;
using System;
using System.Threading.Tasks;
using static TeltaNor.Constant;

namespace TeltaNor.Model
{
    public class PointDataFormThermoModel : PointDataFormBaseModel
    {
        #region Constructor
        public PointDataFormThermoModel(PointModel oPoint) : base(oPoint, PointDataDefs.EnumFormType.eRaytek, true)
        {
            Device = GetEnumBluetoothDevice();
        }
        #endregion

        #region Extern Properties
        public PointDataParamCommandModel CollectCmd { get; private set; }
        public PointDataParamFloatModel Temperature { get; private set; }
        #endregion

        #region Implementation Member Methods
        #endregion

        #region Member Methods
        protected override bool LoadParam(DBConnection oDBConnection)
        {
            // Added before base.LoadParam appends the database params, so it sits at index 0.
            Params.Add(new PointDataParamCommandModel(this, Readings, false));

            return base.LoadParam(oDBConnection);
        }

        protected override bool DoLoad(DBConnection oDBConnection)
        {
            bool bResult = false;

            if (base.DoLoad(oDBConnection))
            {
                // Exactly one database param is expected beside the command; any other count or
                // param type makes the load fail.
                if (Params.Count == 2)
                {
                    PointDataParamCommandModel oCollectCmd = Params[0] as PointDataParamCommandModel;
                    if (oCollectCmd != null)
                    {
                        PointDataParamFloatModel oTemperature = Params[1] as PointDataParamFloatModel;
                        if (oTemperature != null)
                        {
                            CollectCmd = oCollectCmd;
                            Temperature = oTemperature;

                            if (EnumBluetoothDevices.e_None != Device)
                            {
                                Temperature.IsReadOnly = true;
                            }

                            Update();

                            bResult = true;
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Only starts device collection; closing is left to CollectClose.
        /// </summary>
        public override async Task<bool> Collect()
        {
            bool bResult = await this.DoCollectOpen().ConfigureAwait(false);

            return bResult;
        }

        protected virtual async Task<bool> DoCollectOpen()
        {
            bool bResult = false;

            // With a device configured but no Bluetooth service resolved, the result is false;
            // with no device configured, it is true.
            if (EnumBluetoothDevices.e_None != Device)
            {
                if (m_oBluetoothServer != null)
                {
                    await m_oBluetoothServer.GetBlueToothDataNoReturns(Device);
                    bResult = true;
                }
            }
            else
            {
                bResult = true;
            }

            return bResult;
        }

        public override async Task<bool> CollectClose()
        {
            bool bResult = false;

            if (EnumBluetoothDevices.e_None != Device && m_oBluetoothServer != null)
            {
                m_oBluetoothServer.Exit();
                bResult = true;
            }
            else
            {
                bResult = true;
            }

            return await Task.FromResult<bool>(bResult).ConfigureAwait(false);
        }

        /// <summary>
        /// Any setting other than the two supported models maps to e_None, which turns device
        /// collection off.
        /// </summary>
        private EnumBluetoothDevices GetEnumBluetoothDevice()
        {
            EnumBluetoothDevices device = EnumBluetoothDevices.e_None;
            if (Constant.TemperatureDevice.Raytek_MX_4BT == AppReg.TemperatureDevice)
            {
                device = EnumBluetoothDevices.e_RaytekMX4BT;
            }
            else if(Constant.TemperatureDevice.TPI_377BT == AppReg.TemperatureDevice)
            {
                device = EnumBluetoothDevices.e_TPI377BT;
            }

            return device;
        }

        private EnumBluetoothDevices Device { get; set; }
        /// <summary>
        /// Resolved once per form from the Xamarin.Forms DependencyService global instance; it is
        /// null when no implementation is registered, which is why every use checks it.
        /// </summary>
        private IBluetoothServer m_oBluetoothServer = Xamarin.Forms.DependencyService.Get<IBluetoothServer>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);

        /// <summary>
        /// Returns false while the service reports it is already operating, so callers can avoid
        /// starting a second collection.
        /// </summary>
        public bool IsCollectEnabled() {

            return    (EnumBluetoothDevices.e_None != Device) 
                   && (m_oBluetoothServer != null) 
                   && (!m_oBluetoothServer.IsOperating()); 
        }
        #endregion
    }
}
