/*
 * Base payload; the constructor of each shown subclass sets NotifierType to that class's
 * NotifierID.
 */
namespace TeltaNor
{
    public class MCNotifierInfo
    {
        public EnumMCNotifier NotifierType { get; protected set; }
    }
}
