/*
 * Message model carrying ground service states, passenger and cargo counts and percentages, door
 * and service values, menu text and a fuel hose flag. It also carries the sender's machine name
 * and timestamp required by IMessageModel. Its only constructor takes all 26 values and assigns
 * each to the matching member without checks or conversion.
 */
using System;

namespace PSX.NET.MSFS.Shared
{
    public class GSXModel : IMessageModel
    {
        public int Deboarding;
        public int Catering;
        public int Refuelling;
        public int Boarding;
        public int Departure;
        public int Deicing;
        public int NumPaxDeboarding;
        public int NumPaxBoarding;
        public int NumPaxDeboarding_total;
        public int NumPaxBoarding_total;
        public int BoardingCargo;
        public int DeboardingCargo;
        public int BoardCargoPercent;
        public int DeboardCargoPercent;
        public int Exit1;
        public int Exit2;
        public int Exit3;
        public int Exit4;
        public int Service1;
        public int Service2;
        public int Cargo1;
        public int Cargo2;
        public string MenuText;
        public int FuelHoseConnected;
        public string MachineName { get; set; }

        public DateTime TimestampUtc { get; set; }

        /// <summary>
        /// The first 22 parameters are all ints, so swapped arguments still compile. The
        /// machineName and timestamp parameters come before menuText and fuelHoseConnected, which
        /// differs from the field order.
        /// </summary>
        public GSXModel(int deboarding, int catering, int refuelling, int boarding, int departure, int deicing, int numPaxDeboarding, int numPaxBoarding, int numPaxDeboarding_total, int numPaxBoarding_total, int boardingCargo, int deboardingCargo, int boardCargoPercent, int deboardCargoPercent, int exit1, int exit2, int exit3, int exit4, int service1, int service2, int cargo1, int cargo2, string machineName, DateTime timestamp, string menuText, int fuelHoseConnected)
        {
            Deboarding = deboarding;
            Catering = catering;
            Refuelling = refuelling;
            Boarding = boarding;
            Departure = departure;
            Deicing = deicing;
            NumPaxDeboarding = numPaxDeboarding;
            NumPaxBoarding = numPaxBoarding;
            NumPaxDeboarding_total = numPaxDeboarding_total;
            NumPaxBoarding_total = numPaxBoarding_total;
            BoardingCargo = boardingCargo;
            DeboardingCargo = deboardingCargo;
            BoardCargoPercent = boardCargoPercent;
            DeboardCargoPercent = deboardCargoPercent;
            Exit1 = exit1;
            Exit2 = exit2;
            Exit3 = exit3;
            Exit4 = exit4;
            Service1 = service1;
            Service2 = service2;
            Cargo1 = cargo1;
            Cargo2 = cargo2;

            MachineName = machineName;
            // The timestamp is stored as passed, with no conversion to UTC, whereas the heartbeat
            // models take DateTime.UtcNow themselves.
            TimestampUtc = timestamp;
            MenuText = menuText;
            FuelHoseConnected = fuelHoseConnected;
        }
    }
}
