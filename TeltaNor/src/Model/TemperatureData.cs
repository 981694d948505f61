/*
 * Holds one acquired temperature value together with the unit text it was given with.
 */
namespace TeltaNor.Model
{
    public class TemperatureData : DataAcquered
    {
        public float Temperature { get; set; }
        public string TemperatureUnit { get; set; }

        public TemperatureData(float fData, string strUnit)
        {
            Temperature = fData;
            TemperatureUnit = strUnit;
        }

    }
}
