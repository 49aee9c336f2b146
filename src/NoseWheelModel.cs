/*
 * Stores the whole string, parsed as an invariant-culture integer, as Position with no scaling.
 */
using System.Globalization;

namespace PSX.NET.MSFS.Shared
{
    public class NoseWheelModel
    {
        public float Position;

        public NoseWheelModel() { }

        public NoseWheelModel(string data)
        {
            Position = int.Parse(data, CultureInfo.InvariantCulture);
        }
    }
}
