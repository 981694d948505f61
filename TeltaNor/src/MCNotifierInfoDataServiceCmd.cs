namespace TeltaNor
{
    /// <summary>
    /// Command sent to the data service. None means no command, so a handler should do nothing for
    /// it.
    /// </summary>
    public class MCNotifierInfoDataServiceCmd : MCNotifierInfo
    {
        #region Definition of the type and its properties

        /// <summary>
        /// Commands
        /// </summary>
        public enum Cmd
        {
            /// <summary>
            /// Only a handler that switches on the command decides their order; adding a value
            /// needs a matching case there.
            /// </summary>
            None,               // Not a command
            Initialize,         // Perform initialization
            SelectDatabase,     // Select database to use
            Login,              // Login to work with data
            PopulateConditions, // Refresh data entry conditions static member data
            PopulateRouteList,  // Refresh the route list static member data
        }

        /// <summary>Constructor</summary>
        public MCNotifierInfoDataServiceCmd(Cmd eCmd)
        {
            // MyCmd has a private setter, so the command cannot change after construction.
            NotifierType = NotifierID;
            MyCmd = eCmd;
        }

        /// <summary>The command</summary>
        public Cmd MyCmd { get; private set; }

        /// <summary>The type identifier for this MCNotifierInfo class</summary>
        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.DataServiceCmd;

        #endregion
    }
}
