/*
 * Supplies one hard-coded label string for the Bluetooth packet size setting.
 */
namespace TeltaNor
{
	internal class ResTodo
	{
		public ResTodo()
		{
		}
		public static readonly string IDS_Stg_BluetoothPacketSize = "Bluetooth packet size (KB)";
	}
}
