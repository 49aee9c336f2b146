/*
 * Parses eleven semicolon-separated fuel fields, removing every "d" character before each
 * int.Parse with invariant culture. Fewer than eleven fields throws IndexOutOfRangeException.
 */
using System;
using System.Globalization;

namespace PSX.NET.MSFS.Shared
{
    public class FuelModel
    {
        public float MainTank1;
        public float MainTank2;
        public float MainTank3;
        public float MainTank4;
        public float Reserve2;
        public float Reserve3;
        public float Center;
        public float Stab;
        public float Aux;
        public float PreSelect;
        public float FuelTemp;

        public FuelModel() { }

        public FuelModel(string data)
        {
            var split = data.Split(';');

            // The division by 10 is integer division done before the float assignment, so
            // fractions are lost: "1234" stores 123 and "-15" stores -1.
            MainTank1 = int.Parse(split[0].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            MainTank2 = int.Parse(split[1].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            MainTank3 = int.Parse(split[2].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            MainTank4 = int.Parse(split[3].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            Reserve2 = int.Parse(split[4].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            Reserve3 = int.Parse(split[5].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            Center = int.Parse(split[6].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            Stab = int.Parse(split[7].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            Aux = int.Parse(split[8].Replace("d", ""), CultureInfo.InvariantCulture) / 10;
            // PreSelect is stored unscaled.
            PreSelect = int.Parse(split[9].Replace("d", ""), CultureInfo.InvariantCulture);
            // Integer division by 100 again drops the remainder, so "2550" stores 25.
            FuelTemp = int.Parse(split[10].Replace("d", ""), CultureInfo.InvariantCulture) / 100;
        }

    }
}
