using PSX.NET.Core;
using System;

namespace PSX.NET.MSFS.Shared
{
    public class LatitudeLongitude
    {
        public double LatitudeDeg { get; set; }
        public double LongitudeDeg { get; set; }
    }

    public static class MathHelper
    {
        // Mean radius through the poles: 6356752.3 m (per Google)
        // Mean circumference through the poles = 2 * PI * 6356752.3 = 39,940,650.792 m
        // Equatorial: 6378137 m
        // Circumference at equator = 2 * PI * 6378137 = 40075016.6856 m

        //6371000.8 m (per NASA)
        // 39843513.14775 m

        public const double EarthCircumferenceAroundEquatorInMeters = 40075000; // meters
        public const double EarthCircumferenceThroughPolesInMeters = 40007000; // meters
        public const double EarthSemiMajorRadiusInMetersPerRad = 6378134.344407706; // meters - this is the radius at the equator
        public const double EarthSemiMinorRadiusInMetersPerRad = 6367311.808277457; // meters - this is the radius at the poles
        public const double LatMetersToPole = 10001750;

        public const double RadToDeg = 57.29577951308232;
        public const double DegToRad = 0.017453292519943295;
        public const double TWOPI = 6.283185307179586;
        public const double RAD2NM = 3437.746770784939;
        public const double FT2NM = 0.00016457883;
        public const double FT2RAD = 4.787404104300033e-08;
        public const double M2FT = 3.281;
        public const double FT2M = 0.305;


        /// <summary>
        /// Builds the aircraft-centre pose from the flight-deck pose and derives rates against the
        /// previous centre. Lat/lon rates divide by delayedInterval, the others by the
        /// millisecond-counter gap.
        /// </summary>
        public static FlightModel CalculateAircraftCentreFromFlightDeck(BoostData flightDeck, BoostData flightDeckMemory, FlightModel aircraftCentreMemory, double delayedInterval)
        {

            // First, we need to translate the long/lat/alt of the flight deck coordinate into the centre of the model coordinate
            // We ignore things like the bank angle because that is almost the same except is a slightly shorter radius
            var translated = MathHelper.GetTranslatedLatLon(flightDeck.LatitudeDeg, flightDeck.LongitudeDeg, flightDeck.HeadingDeg, 92.5 * 0.3048);
            // Lowers the altitude by a fixed offset plus a term that grows with pitch. At 10º
            // pitch: 28.41 + 92.5 * sin(10º) ≈ 44.5 ft below the deck.
            var altitudeFt = flightDeck.AltitudeMslFt - (28.412073 + 92.5 * Math.Sin(flightDeck.PitchDeg * MathHelper.DegToRad));

            var aircraftCentre = new FlightModel()
            {
                LatitudeDeg = translated.LatitudeDeg,
                LongitudeDeg = translated.LongitudeDeg,
                AltitudeM = altitudeFt / 3.2808,
                PitchDeg = -flightDeck.PitchDeg,
                BankDeg = flightDeck.BankDeg,
                HeadingDeg = flightDeck.HeadingDeg,
            };

            // The counter gap is read as milliseconds within one second. A negative gap is taken
            // as a rollover past 1000.
            double fractionalSecond = MathHelper.MsCounterToFractionalSecond(flightDeck.MsCounter - flightDeckMemory.MsCounter);
            // Each difference is folded so a wrap such as crossing the date line gives the short
            // change, not a near-full turn.
            double latitudeDiff = MathHelper.OptimumAngle(aircraftCentre.LatitudeDeg - aircraftCentreMemory.LatitudeDeg, 90);
            double longitudeDiff = MathHelper.OptimumAngle(aircraftCentre.LongitudeDeg - aircraftCentreMemory.LongitudeDeg, 360);
            double altitudeDiff = aircraftCentre.AltitudeM - aircraftCentreMemory.AltitudeM;
            double headingDiff = MathHelper.OptimumAngle(aircraftCentre.HeadingDeg - aircraftCentreMemory.HeadingDeg, 360);
            double pitchDiff = MathHelper.OptimumAngle(aircraftCentre.PitchDeg - aircraftCentreMemory.PitchDeg, 180);
            double bankDiff = MathHelper.OptimumAngle(aircraftCentre.BankDeg - aircraftCentreMemory.BankDeg, 360);

            aircraftCentre.LatitudeDegSec = latitudeDiff / delayedInterval;
            aircraftCentre.LongitudeDegSec = longitudeDiff / delayedInterval;
            // A zero counter gap gives a zero divisor here, so these rates become infinite or NaN.
            aircraftCentre.AltitudeMSec = altitudeDiff / fractionalSecond;
            aircraftCentre.HeadingDegSec = headingDiff / fractionalSecond;
            aircraftCentre.PitchDegSec = pitchDiff / fractionalSecond;
            aircraftCentre.BankDegSec = bankDiff / fractionalSecond;

            aircraftCentre.LatitudeMSec = MathHelper.RadiansToLatMeters(latitudeDiff * MathHelper.DegToRad) / delayedInterval;
            aircraftCentre.LongitudeMSec = MathHelper.RadiansToLonMeters(longitudeDiff * MathHelper.DegToRad, aircraftCentre.LatitudeDeg * MathHelper.DegToRad) / delayedInterval;
            // Horizontal ground speed from the north and east components, e.g. 3 and 4 m/s give 5
            // m/s.
            aircraftCentre.LongitudinalMSec = Math.Sqrt(aircraftCentre.LatitudeMSec * aircraftCentre.LatitudeMSec + aircraftCentre.LongitudeMSec * aircraftCentre.LongitudeMSec);

            return aircraftCentre;
        }

        /// <summary>
        /// Moves a point metersToTranslate along the reverse of the heading on a sphere. The
        /// result's longitude is normalised to -180..180.
        /// </summary>
        public static LatitudeLongitude GetTranslatedLatLon(double sourceLatDeg, double sourceLongDeg, double sourceHeadingDeg, double metersToTranslate)
        {
            // Adding 180º makes the move go backwards from the source point.
            double heading = (sourceHeadingDeg + 180d) * MathHelper.DegToRad;
            // Distance is turned into an angular distance via feet and FT2RAD: 28.194 m ≈ 92.5 ft
            // ≈ 4.43e-6 rad.
            var distanceRad = metersToTranslate * 3.28084 * MathHelper.FT2RAD;

            double sinDistance = Math.Sin(distanceRad);
            double cosDistance = Math.Cos(distanceRad);
            double cosHeading = Math.Cos(heading);
            double latitude = sourceLatDeg * MathHelper.DegToRad;
            double cosLatitude = Math.Cos(latitude);
            double sinLatitude = Math.Sin(latitude);
            double newLatitude = Math.Asin(sinLatitude * cosDistance + cosLatitude * sinDistance * cosHeading);
            double arg1 = Math.Sin(heading) * sinDistance * cosLatitude;
            double arg2 = cosDistance - sinLatitude * Math.Sin(newLatitude);
            double deltaLongitude = Math.Atan2(arg1, arg2);
            // Applies the longitude change and wraps it into range before the bounds checks below.
            double newLongitude = -(-sourceLongDeg * MathHelper.DegToRad - deltaLongitude + Math.PI) % MathHelper.TWOPI + Math.PI;
            if (newLongitude < -Math.PI)
                newLongitude += MathHelper.TWOPI;
            else if (newLongitude > Math.PI)
                newLongitude -= MathHelper.TWOPI;

            return new LatitudeLongitude()
            {
                LatitudeDeg = newLatitude * MathHelper.RadToDeg,
                LongitudeDeg = newLongitude * MathHelper.RadToDeg
            };

        }



        /// <summary>
        /// Fills newModel's rates from the change since oldModel over dT seconds; dT must be
        /// non-zero.
        /// </summary>
        public static void CalculateVelocities(SimObjectAircraftUpdateModel oldModel, SimObjectAircraftUpdateModel newModel, double dT)
        {

            // Latitude and longitude change can both never be more than 90º/180º away from their predecessors. Therefore if the calculation returns a difference
            // greater than this, the actual change causing the same location will be the remainder in the other direction.
            // This is important to handle the date line wrapping correctly
            var latitudeDiff = OptimumAngle(newModel.LatitudeDeg - oldModel.LatitudeDeg, 90);
            var longitudeDiff = OptimumAngle(newModel.LongitudeDeg - oldModel.LongitudeDeg, 360);

            // Altitude doesn't contain wraparounds, this is difference is fine
            var altitudeDiff = newModel.AltitudeM - oldModel.AltitudeM;

            // Heading can never be more than 360º away, so any difference greater than this indicates a wrapped value e.g. from 359 to 1.
            // Optimum angle will fix this. Works for pitch and bank too
            var headingDiff = OptimumAngle(newModel.HeadingDeg - oldModel.HeadingDeg, 360);
            var pitchDiff = OptimumAngle(newModel.PitchDeg - oldModel.PitchDeg, 180);
            var bankDiff = OptimumAngle(newModel.BankDeg - oldModel.BankDeg, 360);

            newModel.LatitudeDegSec = latitudeDiff / dT;
            newModel.LongitudeDegSec = longitudeDiff / dT;
            newModel.AltitudeMSec = altitudeDiff / dT;
            newModel.HeadingDegSec = headingDiff / dT;
            newModel.PitchDegSec = pitchDiff / dT;
            newModel.BankDegSec = bankDiff / dT;

            newModel.LatitudeMSec = MathHelper.RadiansToLatMeters(latitudeDiff * MathHelper.DegToRad) / dT;
            newModel.LongitudeMSec = MathHelper.RadiansToLonMeters(longitudeDiff * MathHelper.DegToRad, newModel.LatitudeDeg * MathHelper.DegToRad) / dT;
        }

        /// <summary>
        /// Small-angle arc length: metres = radians * polar radius.
        /// </summary>
        public static double RadiansToLatMeters(double dLatRad)
        {
            return dLatRad * MathHelper.EarthSemiMinorRadiusInMetersPerRad;
        }

        public static double DegreesToLatMeters(double dLatDeg)
        {
            return dLatDeg * MathHelper.EarthCircumferenceThroughPolesInMeters / 360d;
        }

        /// <summary>
        /// East-west distance shrinks with cos(latitude); at 60º one radian is about half the
        /// equatorial value.
        /// </summary>
        public static double RadiansToLonMeters(double dLonRad, double refLatRad)
        {
            return dLonRad * MathHelper.EarthSemiMajorRadiusInMetersPerRad * Math.Cos(refLatRad);
        }

        public static double DegreesToLonMeters(double dLonDeg, double refLatDeg)
        {
            return dLonDeg * MathHelper.EarthCircumferenceAroundEquatorInMeters / 360d * Math.Cos(refLatDeg * MathHelper.DegToRad);
        }

        public static double LatMetersToRadians(double dLatMeters)
        {
            return dLatMeters * (1 / MathHelper.EarthSemiMinorRadiusInMetersPerRad);
        }

        public static double LatMetersToDegrees(double dLatMeters)
        {
            return MathHelper.LatMetersToRadians(dLatMeters) * MathHelper.RadToDeg;
        }

        public static double LonMetersToRadians(double dLonMeters, double refLatRad)
        {
            // Diverges near the poles, where the metres per radian of longitude approach zero.
            return dLonMeters / MathHelper.RadiansToLonMeters(1, refLatRad);
        }

        public static double LonMetersToDegrees(double dLonMeters, double refLatDeg)
        {
            return MathHelper.LonMetersToRadians(dLonMeters, refLatDeg * MathHelper.DegToRad) * MathHelper.RadToDeg;
        }

        // Optimum angle is based on the difference between the wrapped values of an angle between two measures. This can either be latitude (up to 90) or longitude/heading (up to 180)
        // Essentially it means if the actual value is greater than 180 (heading/long) or 45 (lat), the true answer must be the "remainder" (difference between angle and 90,180,45).
        // Another important use is to correct headings to account for local mag variation - as the mag variation means the true value would be out of the 180 range, so we correct it here.
        // e.g. For 175º with mag variation 10º, it is currently 185º, whereas we want it to be -175º.
        private static double OptimumAngle(double difference, double wrapPoint)
        {
            // Only one wrap is removed, so a difference must lie within one wrapPoint of the true
            // change. With wrapPoint 360, +350 becomes -10.
            if (difference > wrapPoint / 2)
                return difference - wrapPoint;

            if (difference < -(wrapPoint / 2))
                return difference + wrapPoint;

            return difference;
        }

        /// <summary>
        /// Corrects a single overshoot only; 725 returns 365.
        /// </summary>
        public static double WraparoundHeading(double angle)
        {
            if (angle > 360)
            {
                return angle - 360;
            }
            else if (angle < 0)
            {
                return angle + 360;
            }
            return angle;
        }

        public static double WraparoundBank(double angle)
        {
            if (angle > 180)
            {
                return angle - 360;
            }
            else if (angle < -180)
            {
                return angle + 360;
            }
            return angle;
        }

        /// <summary>
        /// Past vertical the pitch is reflected, not wrapped: 100 becomes 80 and -100 becomes -80.
        /// </summary>
        public static double WraparoundPitch(double angle)
        {
            if (angle > 90)
            {
                return 180 - angle;
            }
            else if (angle < -90)
            {
                return -(180 + angle);
            }
            return angle;
        }

        /// <summary>
        /// A negative difference is assumed to be a single rollover of a 0..999 counter. -900 gives
        /// 0.1 s.
        /// </summary>
        public static double MsCounterToFractionalSecond(int difference)
        {
            if (difference < 0)
            {
                return (difference + 1000) / 1000d;
            }
            return difference / 1000d;
        }
    }
}
