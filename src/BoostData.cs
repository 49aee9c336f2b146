namespace PSX.NET.Core
{
    /// <summary>
    /// The flight-deck pose, with the millisecond counter it was taken at.
    /// </summary>
    public class BoostData
    {
        public double LatitudeDeg;
        public double LongitudeDeg;
        public double HeadingDeg;
        public double AltitudeMslFt;
        public double PitchDeg;
        public double BankDeg;
        public int MsCounter;
    }
}
