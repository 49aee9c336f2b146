/*
 * Message carrying one weather sample: altitude, temperature, wind speed and wind direction as
 * integers, plus the sender's machine name and timestamp. Its only constructor stores each
 * argument unchanged.
 */
using System;

namespace PSX.NET.MSFS.Shared
{
    public class WeatherModel : IMessageModel
    {
        public int AltitudeFt;
        public int TempC;
        public int WindSpeedKt;
        public int WindDirDeg;

        public string MachineName { get; set; }
        public DateTime TimestampUtc { get; set; }
        public WeatherModel(int altitudeFt, int tempC, int windSpeedKt, int windDirDeg, string machineName, DateTime timestamp)
        {
            AltitudeFt = altitudeFt;
            TempC = tempC;
            WindSpeedKt = windSpeedKt;
            WindDirDeg = windDirDeg;
            MachineName = machineName;
            TimestampUtc = timestamp;
        }

    }
}
