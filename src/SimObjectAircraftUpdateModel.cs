namespace PSX.NET.MSFS.Shared
{
    /// <summary>
    /// Pose of an aircraft with the rates derived from its previous update.
    /// </summary>
    public class SimObjectAircraftUpdateModel
    {
        public double LatitudeDeg;
        public double LongitudeDeg;
        public double AltitudeM;
        public double HeadingDeg;
        public double PitchDeg;
        public double BankDeg;

        public double LatitudeDegSec;
        public double LongitudeDegSec;
        public double AltitudeMSec;
        public double HeadingDegSec;
        public double PitchDegSec;
        public double BankDegSec;

        public double LatitudeMSec;
        public double LongitudeMSec;
    }
}
