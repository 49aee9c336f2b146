/*
 * Carries one ground elevation in metres with the sender's machine name and timestamp, all set by
 * its only constructor.
 */
using System;

namespace PSX.NET.MSFS.Shared
{
    public class GroundModel : IMessageModel
    {
        public double GroundElevationM;

        public GroundModel(double elevationM, string machineName, DateTime timestamp)
        {
            this.GroundElevationM = elevationM;
            this.MachineName = machineName;
            this.TimestampUtc = timestamp;
        }
        public string MachineName { get; set; }

        public DateTime TimestampUtc { get; set; }
    }
}
