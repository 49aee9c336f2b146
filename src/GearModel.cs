/*
 * Converts five semicolon-separated integer fields into gear positions by dividing each by 20000
 * as floats, which keeps fractions.
 */
using System;
using System.Globalization;

namespace PSX.NET.MSFS.Shared
{
    public class GearModel
    {
        public float GearNose;
        public float GearWingL;
        public float GearWingR;
        public float GearBodyL;
        public float GearBodyR;
        public GearModel() { }

        public GearModel(string data)
        {
            var split = data.Split(';');

            // For example, "10000" gives 0.5 and "20000" gives 1.0. Fewer than five fields throws
            // IndexOutOfRangeException.
            GearNose = int.Parse(split[0], CultureInfo.InvariantCulture) / 20000.0f;
            GearWingL = int.Parse(split[1], CultureInfo.InvariantCulture) / 20000.0f;
            GearWingR = int.Parse(split[2], CultureInfo.InvariantCulture) / 20000.0f;
            GearBodyL = int.Parse(split[3], CultureInfo.InvariantCulture) / 20000.0f;
            GearBodyR = int.Parse(split[4], CultureInfo.InvariantCulture) / 20000.0f;
        }
    }
}
