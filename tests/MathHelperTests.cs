using PSX.NET.Core;
using Xunit;

namespace PSX.NET.MSFS.Shared.Tests
{
    public class MathHelperTests
    {
        // 28.194 m on the translation's sphere is 4.4283e-6 rad, or 2.5373e-4º.
        private const double TranslatedDeg = 2.5372570436922235e-4;

        [Theory]
        [InlineData(700, 500)]
        [InlineData(100, 900)]
        public void AircraftCentreAndRatesFromFlightDeck(int msCounter, int memoryMsCounter)
        {
            var flightDeck = new BoostData { LatitudeDeg = 0, LongitudeDeg = 179.9999, HeadingDeg = 0, AltitudeMslFt = 1000, PitchDeg = 0, BankDeg = 5, MsCounter = msCounter };
            var flightDeckMemory = new BoostData { MsCounter = memoryMsCounter };
            var centreMemory = new FlightModel { LatitudeDeg = 0, LongitudeDeg = -179.9999, AltitudeM = 290, HeadingDeg = 359, BankDeg = 4 };

            var centre = MathHelper.CalculateAircraftCentreFromFlightDeck(flightDeck, flightDeckMemory, centreMemory, 0.1);

            Assert.Equal(-TranslatedDeg, centre.LatitudeDeg, 9);
            Assert.Equal(179.9999, centre.LongitudeDeg, 9);
            Assert.Equal(296.1436, centre.AltitudeM, 4);
            Assert.Equal(-TranslatedDeg / 0.1, centre.LatitudeDegSec, 9);
            Assert.Equal(-0.002, centre.LongitudeDegSec, 6);
            Assert.Equal(30.718, centre.AltitudeMSec, 3);
            Assert.Equal(5, centre.HeadingDegSec, 6);
            Assert.Equal(5, centre.BankDegSec, 6);
            Assert.Equal(-281.967, centre.LatitudeMSec, 3);
            Assert.Equal(-222.639, centre.LongitudeMSec, 3);
            Assert.Equal(359.268, centre.LongitudinalMSec, 3);
        }

        [Theory]
        [InlineData(0, 90, -TranslatedDeg)]
        [InlineData(179.9999, 270, -179.99984627429563)]
        public void TranslatesBackAlongHeading(double longitudeDeg, double headingDeg, double expectedLongitudeDeg)
        {
            var translated = MathHelper.GetTranslatedLatLon(0, longitudeDeg, headingDeg, 28.194);

            Assert.Equal(0, translated.LatitudeDeg, 9);
            Assert.Equal(expectedLongitudeDeg, translated.LongitudeDeg, 9);
        }

        [Fact]
        public void VelocitiesAcrossDateLineAndNorth()
        {
            var oldModel = new SimObjectAircraftUpdateModel { LatitudeDeg = 10, LongitudeDeg = 179.999, AltitudeM = 100, HeadingDeg = 359 };
            var newModel = new SimObjectAircraftUpdateModel { LatitudeDeg = 10.001, LongitudeDeg = -179.999, AltitudeM = 110, HeadingDeg = 1 };

            MathHelper.CalculateVelocities(oldModel, newModel, 2);

            Assert.Equal(0.0005, newModel.LatitudeDegSec, 9);
            Assert.Equal(0.001, newModel.LongitudeDegSec, 9);
            Assert.Equal(5, newModel.AltitudeMSec, 9);
            Assert.Equal(1, newModel.HeadingDegSec, 9);
            Assert.Equal(55.5653, newModel.LatitudeMSec, 4);
        }

        [Fact]
        public void ConvertsBetweenMetresAndAngles()
        {
            Assert.Equal(6367311.808, MathHelper.RadiansToLatMeters(1), 3);
            Assert.Equal(40007000, MathHelper.DegreesToLatMeters(360), 6);
            Assert.Equal(6378134.344, MathHelper.RadiansToLonMeters(1, 0), 3);
            Assert.Equal(3189067.172, MathHelper.RadiansToLonMeters(1, System.Math.PI / 3), 3);
            Assert.Equal(20037500, MathHelper.DegreesToLonMeters(360, 60), 6);
            Assert.Equal(1, MathHelper.LatMetersToRadians(6367311.808277457), 9);
            Assert.Equal(57.29578, MathHelper.LatMetersToDegrees(6367311.808277457), 5);
            Assert.Equal(1, MathHelper.LonMetersToRadians(3189067.1722038537, System.Math.PI / 3), 9);
            Assert.Equal(360, MathHelper.LonMetersToDegrees(20037500, 60), 6);
        }

        [Fact]
        public void WrapsAnglesBackIntoRange()
        {
            Assert.Equal(10, MathHelper.WraparoundHeading(370));
            Assert.Equal(350, MathHelper.WraparoundHeading(-10));
            Assert.Equal(-170, MathHelper.WraparoundBank(190));
            Assert.Equal(170, MathHelper.WraparoundBank(-190));
            Assert.Equal(80, MathHelper.WraparoundPitch(100));
            Assert.Equal(-80, MathHelper.WraparoundPitch(-100));
        }

        [Theory]
        [InlineData(250, 0.25)]
        [InlineData(-900, 0.1)]
        public void CounterGapToSeconds(int difference, double seconds)
        {
            Assert.Equal(seconds, MathHelper.MsCounterToFractionalSecond(difference), 12);
        }
    }
}
