/*
 * Notification payload reporting whether the startup checks ended in Cancel or OK, tagged with the
 * StartupChecksUpdate kind.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class MCNotifierInfoStartupChecksUpdate : MCNotifierInfo
    {
        public enum EnumReturnCode { Cancel, OK };
        /// <summary>
        /// Both this initializer and the constructor's default argument are OK, so a construction
        /// with no arguments reports success.
        /// </summary>
        public MCNotifierInfoStartupChecksUpdate.EnumReturnCode ReturnCode { get; protected set; } =
            MCNotifierInfoStartupChecksUpdate.EnumReturnCode.OK;
 

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.StartupChecksUpdate;

        /// <summary>
        /// An explicit Cancel must be passed to report that the checks were abandoned.
        /// </summary>
        public MCNotifierInfoStartupChecksUpdate(
            MCNotifierInfoStartupChecksUpdate.EnumReturnCode enReturnCode
            = MCNotifierInfoStartupChecksUpdate.EnumReturnCode.OK)
        {
            NotifierType = NotifierID;
            ReturnCode = enReturnCode;
        }
    }
}
