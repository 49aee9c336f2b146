/*
 * Plain holder of public fields with no behaviour of its own: a position and attitude, then
 * per-axis error, adjustment and correction count values, then three further readings.
 */
namespace PSX.NET.MSFS.Shared
{
    public class DebugModel
    {
        public double LatitudeDeg;
        public double LongitudeDeg;
        public double AltitudeM;
        public double HeadingDeg;
        public double PitchDeg;
        public double BankDeg;
        /// <summary>
        /// The error, adjustment and count groups each follow the order of the six fields above:
        /// latitude, longitude, altitude, heading, pitch, bank.
        /// </summary>
        public double LatitudeErrorDeg;
        public double LongitudeErrorDeg;
        public double AltitudeErrorM;
        public double HeadingErrorDeg;
        public double PitchErrorDeg;
        public double BankErrorDeg;
        public double LatitudeSpeedAdjustment;
        public double LongitudeSpeedAdjustment;
        public double AltitudeSpeedAdjustment;
        public double HeadingSpeedAdjustment;
        public double PitchAdjustment;
        public double BankAdjustment;
        public int LatitudeCorrectionCount;
        public int LongitudeCorrectionCount;
        public int AltitudeCorrectionCount;
        public int HeadingCorrectionCount;
        public int PitchCorrectionCount;
        public int BankCorrectionCount;
        public double VectorSpeed;
        public double P3DInterval;
        public double P3DGroundElevation;
    }
}
