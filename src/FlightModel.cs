/*
 * Mutable snapshot of an aircraft's position, attitude and rates of change, with smoothed copies
 * of some rates and a few counters and offsets. MathHelper.CalculateAircraftCentreFromFlightDeck
 * builds one from flight deck data and fills the position, attitude and raw rate fields. Update
 * lets an existing instance take on another instance's values in place.
 */
namespace PSX.NET.MSFS.Shared
{
    public class FlightModel
    {
        public bool Flight;
        public bool UseSpeeds;
        
        public double PitchDeg;
        public double BankDeg;
        public double HeadingDeg;
        public double AltitudeM;
        public double AltitudeModelOffsetM;

        public double LatitudeDeg;
        public double LongitudeDeg;

        public double HeadingDegSec;
        public double HeadingDegSecSmoothed;

        public double PitchDegSec;
        public double PitchDegSecSmoothed;

        public double BankDegSec;
        public double BankDegSecSmoothed;

        public double LatitudeDegSec;
        public double LongitudeDegSec;

        /// <summary>
        /// MathHelper sets this to the latitude change in radians times the semi-minor radius,
        /// divided by the interval in seconds.
        /// </summary>
        public double LatitudeMSec;
        public double LatitudeMSecSmoothed;

        public double LongitudeMSec;
        public double LongitudeMSecSmoothed;

        public double AltitudeMSec;
        public double AltitudeMSecSmoothed;

        /// <summary>
        /// MathHelper sets this to the square root of LatitudeMSec squared plus LongitudeMSec
        /// squared, so 3 and 4 give 5.
        /// </summary>
        public double LongitudinalMSec;
        public double LongitudinalMSecSmoothed;

        public double LateralMSec;
        public double VerticalMSec;

        /// <summary>
        /// MathHelper.MsCounterToFractionalSecond adds 1000 to a negative difference between two
        /// counters, so a move from 950 to 50 reads as 0.1 seconds.
        /// </summary>
        public int MsCounter;

        public double VisualsPitchOffset;
        public double VisualsHeadingOffset;

        public double BarometerCalibratedAltitudeM;

        public int MenuChoice;
        public int NumPaxInSimbrief;

        /// <summary>
        /// Copies field by field from flightModel, so a null argument throws
        /// NullReferenceException. AltitudeMSecSmoothed, LateralMSec and VerticalMSec are not
        /// copied and keep this instance's values.
        /// </summary>
        public void Update(FlightModel flightModel)
        {
            Flight = flightModel.Flight;

            AltitudeM = flightModel.AltitudeM;
            AltitudeModelOffsetM = flightModel.AltitudeModelOffsetM;

            PitchDeg = flightModel.PitchDeg;
            BankDeg = flightModel.BankDeg;
            HeadingDeg = flightModel.HeadingDeg;
            LatitudeDeg = flightModel.LatitudeDeg;
            LongitudeDeg = flightModel.LongitudeDeg;
            UseSpeeds = flightModel.UseSpeeds;

            LatitudeDegSec = flightModel.LatitudeDegSec;
            LongitudeDegSec = flightModel.LongitudeDegSec;
            AltitudeMSec = flightModel.AltitudeMSec;
            HeadingDegSec = flightModel.HeadingDegSec;
            HeadingDegSecSmoothed = flightModel.HeadingDegSecSmoothed;
            PitchDegSec = flightModel.PitchDegSec;
            PitchDegSecSmoothed = flightModel.PitchDegSecSmoothed;
            BankDegSec = flightModel.BankDegSec;
            BankDegSecSmoothed = flightModel.BankDegSecSmoothed;
            LongitudinalMSec = flightModel.LongitudinalMSec;
            LongitudinalMSecSmoothed = flightModel.LongitudinalMSecSmoothed;
            LatitudeMSec = flightModel.LatitudeMSec;
            LatitudeMSecSmoothed = flightModel.LatitudeMSecSmoothed;
            LongitudeMSec = flightModel.LongitudeMSec;
            LongitudeMSecSmoothed = flightModel.LongitudeMSecSmoothed;
            VisualsHeadingOffset = flightModel.VisualsHeadingOffset;
            VisualsPitchOffset = flightModel.VisualsPitchOffset;

            BarometerCalibratedAltitudeM = flightModel.BarometerCalibratedAltitudeM;
            MsCounter = flightModel.MsCounter;
            MenuChoice = flightModel.MenuChoice;
            NumPaxInSimbrief = flightModel.NumPaxInSimbrief;
        }
    }
}
