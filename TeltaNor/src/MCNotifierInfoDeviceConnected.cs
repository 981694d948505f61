namespace TeltaNor
{
    /// <summary>
    /// Reports the connection state of a device interface.
    /// </summary>
    public class MCNotifierInfoDeviceConnected : MCNotifierInfo
    {
        #region Definition of the type and its properties

        /// <summary>
        /// States in connection order: Idle, then Connecting, then Collecting.
        /// </summary>
        public enum EnumState
        {
            /// <summary>The interface is available to connect</summary>
            Idle,

            /// <summary>The interface is in the process of connecting</summary>
            Connecting,

            /// <summary>The interface has established a communication session with the device</summary>
            Collecting,
        };

        public MCNotifierInfoDeviceConnected(EnumState enState)
        {
            NotifierType = NotifierID;
            State = enState;
        }
        public EnumState State { get; protected set; }
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.DeviceConnected;
        #endregion
    }
}
