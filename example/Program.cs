using System;
using PSX.NET.Core;

namespace PSX.NET.MSFS.Shared.Example
{
    public static class Program
    {
        public static void Main()
        {
            var surfaces = new ControlSurfaceModel("25202015121415139900");
            Console.WriteLine($"Aileron outboard left: {surfaces.AileronOutboardLeftDeg}º ({surfaces.AileronOutboardLeftPercent}%), elevator average: {surfaces.ElevatorAverageDeg}º, rudder upper: {surfaces.RudderUpperDeg}º");

            var lights = new LightingModel("22222222222222", 1);
            Console.WriteLine($"Light bit mask: 0x{lights.SimconnectBitMask():X4}");

            var previousDeck = new BoostData { LatitudeDeg = 51.4700, LongitudeDeg = -0.4543, HeadingDeg = 90, AltitudeMslFt = 1000, MsCounter = 900 };
            var deck = new BoostData { LatitudeDeg = 51.4700, LongitudeDeg = -0.4540, HeadingDeg = 91, AltitudeMslFt = 1010, PitchDeg = 2, BankDeg = 3, MsCounter = 150 };
            var previousCentre = MathHelper.CalculateAircraftCentreFromFlightDeck(previousDeck, previousDeck, new FlightModel(), 1);
            var centre = MathHelper.CalculateAircraftCentreFromFlightDeck(deck, previousDeck, previousCentre, 0.25);
            Console.WriteLine($"Aircraft centre: {centre.LatitudeDeg:F6}, {centre.LongitudeDeg:F6}, {centre.AltitudeM:F1} m, heading {centre.HeadingDeg}º");
            Console.WriteLine($"Rates: north {centre.LatitudeMSec:F1} m/s, east {centre.LongitudeMSec:F1} m/s, ground {centre.LongitudinalMSec:F1} m/s, climb {centre.AltitudeMSec:F1} m/s, turn {centre.HeadingDegSec:F1}º/s");
        }
    }
}
