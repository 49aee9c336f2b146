/*
 * Battery voltage holder: 0 by default, 24 when built from a string.
 */
namespace PSX.NET.MSFS.Shared
{
    public class BatteryModel
    {
        public float Voltage = 0;

        public BatteryModel() { }

        public BatteryModel(string data)
        {
            Voltage = 24;
        }
    }
}
