/*
 * Defines the Bluetooth communication error codes and turns a numeric code into a localized
 * message from the resource strings. The codes start at 1000. GetErrorDescription takes a plain
 * int, casts it to the enum and switches on it, so codes held as integers can be passed in
 * directly. The static eCommError field holds one error value shared by everything that reads or
 * writes it.
 */
namespace TeltaNor.Model
{
    public static class BTDiagnostic
    {
        /// <summary>
        /// Only None has an explicit number, and each later member takes the previous value plus
        /// one: NoAdapter is 1001, AdapterNotEnable 1002 and UNKNOWN 1025. Inserting or reordering
        /// members shifts every value after the change, which changes how a stored integer maps
        /// back to a member.
        /// </summary>
        public enum BTCommError
        {
            None = 1000,
            
            NoAdapter,
            AdapterNotEnable,
            DeviceIsNotBonded,
            DeviceIsNotFound,
            SocketNotCreated,
            BTSocketNoConnection,
            BTSocketLostConnection,
            BTManagerNotCreated,
            SetIcpPowerFailed,
            SetExtPowerFailed,
            SetNominalSampleRateFailed,
            CouldnotReadActualSampleRate,
            StartSamplingCommandFailed,
            CouldnotPopulateNumberOfSamples,
            CouldnotReadNumberOfSamples,
            RequestNumberOfSamples,
            RequestScaleFactor,
            CouldnotReadScaleFactor,
            RequestSampleData,
            CouldnotReadSampleData,
            CouldnotReadTemperatureData,
            CheckTriggerCommandFailed,
            ReadingTriggerStatusFailed,

            RequestData,

            UNKNOWN
        }

        /// <summary>
        /// Being static, one value is shared by every caller. Until it is assigned it holds 0,
        /// which matches no member because numbering starts at 1000.
        /// </summary>
        public static BTCommError eCommError;

        /// <summary>
        /// Every BTCommError member has its own case: None yields an empty string and the others
        /// yield a resource string. An int outside 1000 to 1025, such as 0 or 2000, falls to
        /// default and also yields an empty string, so an empty result means either no error or an
        /// unrecognized code.
        /// </summary>
        public static string GetErrorDescription(int Error)
        {
            string strError;
            switch((BTCommError)Error)
            {
                // An empty description for None lets a blank result stand for nothing to report.
                case BTCommError.None:
                    strError = "";
                    break;
                case BTCommError.NoAdapter:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_Comm_NoAdapter;
                    break;
                case BTCommError.AdapterNotEnable:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_Comm_AdapterNotEnabled;
                    break;
                // The cases are not in enum order, so scan the whole switch before deciding that a
                // member has no message.
                case BTCommError.BTSocketLostConnection:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_SocketLostConnection;
                    break;
                case BTCommError.BTSocketNoConnection:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_SocketNotConnected;
                    break;
                case BTCommError.SocketNotCreated:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_SocketNotCreated;
                    break;
                case BTCommError.BTManagerNotCreated:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_NoBTManager;
                    break;
                case BTCommError.DeviceIsNotBonded:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_DeviceNotBonded;
                    break;
                case BTCommError.DeviceIsNotFound:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_Comm_DevNotFound;
                    break;
                case BTCommError.CouldnotPopulateNumberOfSamples:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_CouldnotPopulNumberOfSamples;
                    break;
                case BTCommError.CouldnotReadActualSampleRate:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_CouldnotReadSampleRate;
                    break;
                case BTCommError.CouldnotReadNumberOfSamples:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_CouldnotReadNumberOfSamples;
                    break;
                case BTCommError.CouldnotReadSampleData:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_CouldnotReadSampleData;
                    break;
                case BTCommError.CouldnotReadScaleFactor:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_CouldnotReadScaleFactor;
                    break;
                case BTCommError.RequestNumberOfSamples:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_RequestNumberSamples;
                    break;
                case BTCommError.RequestSampleData:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_RequestSampleData;
                    break;
                case BTCommError.RequestScaleFactor:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_RequestScaleFactor;
                    break;
                case BTCommError.SetExtPowerFailed:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_SetExtPowerFailed;
                    break;
                case BTCommError.SetIcpPowerFailed:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_SetIcpPowerFailed;
                    break;
                case BTCommError.SetNominalSampleRateFailed:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_SetNomSampleRate;
                    break;
                case BTCommError.StartSamplingCommandFailed:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_StartSamplingFailed;
                    break;
                case BTCommError.CouldnotReadTemperatureData:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_CouldnotReadTemperatureData;
                    break;
                case BTCommError.CheckTriggerCommandFailed:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_CheckTrigger;
                    break;
                case BTCommError.ReadingTriggerStatusFailed:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_ReadTriggerStatus;
                    break;
                case BTCommError.RequestData:
                    strError = Resources.RESX.TeltaNorRes.IDS_BT_RequestData;
                    break;
                // UNKNOWN is the only code that yields the generic error text; an out-of-range
                // integer yields an empty string instead.
                case BTCommError.UNKNOWN:
                    strError = Resources.RESX.TeltaNorRes.IDS_Error;
                    break;
                default:
                    strError = "";
                    break;
            }
            return strError;
        }
    }
}
