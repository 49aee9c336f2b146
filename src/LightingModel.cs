/*
 * Decodes a string of per-light digits into fourteen on/off flags and packs them into a SimConnect
 * light bit mask. The constructor reads one character per light by fixed position and treats a
 * light as on when its digit exceeds onLevel. SimconnectBitMask then combines paired lights before
 * setting bits.
 */
using System.Linq;

namespace PSX.NET.MSFS.Shared
{
    public class LightingModel
    {
        public bool OutboardLandingL;
        public bool OutboardLandingR;
        public bool InboardLandingL;
        public bool InboardLandingR;
        public bool RunwayTurnoffL;
        public bool RunwayTurnoffR;
        public bool Taxi;
        public bool BeaconUpper;
        public bool BeaconLower;
        public bool NavL;
        public bool NavR;
        public bool Strobe;
        public bool Wing;
        public bool Logo;

        public LightingModel()
        {
        }

        public LightingModel(string data, int onLevel)
        {
            // At least 14 characters are required, or indexing throws IndexOutOfRangeException.
            // Subtracting '0' turns a digit into its value, so with onLevel 2 a '3' is on and a
            // '2' is off. A non-digit such as 'A' yields 17.
            var onChars = data.ToArray();
            OutboardLandingL = (onChars[0] - '0') > onLevel;
            OutboardLandingR = (onChars[1] - '0') > onLevel;
            InboardLandingL = (onChars[2] - '0') > onLevel;
            InboardLandingR = (onChars[3] - '0') > onLevel;
            RunwayTurnoffL = (onChars[4] - '0') > onLevel;
            RunwayTurnoffR = (onChars[5] - '0') > onLevel;
            Taxi = (onChars[6] - '0') > onLevel;
            BeaconUpper = (onChars[7] - '0') > onLevel;
            BeaconLower = (onChars[8] - '0') > onLevel;
            NavL = (onChars[9] - '0') > onLevel;
            NavR = (onChars[10] - '0') > onLevel;
            Strobe = (onChars[11] - '0') > onLevel;
            Wing = (onChars[12] - '0') > onLevel;
            Logo = (onChars[13] - '0') > onLevel;

        }
        public ushort SimconnectBitMask()
        {
            // Bit masks are defined by Simconnect in SDK
            ushort mask = 0;
            // Nav lights
            if (NavL && NavR)
                mask |= 0x0001;

            // Beacons (upper and lower)
            if (BeaconLower && BeaconUpper)
            {
                // Both upper and lower beacons must be on to set this bit, just as the nav bit
                // needs both sides.
                mask |= 0x0002;
            }

            // Because && binds tighter than ||, this sets the landing bit when both outboard or
            // both inboard landing lights are on. One side alone sets nothing.
            if (OutboardLandingL && OutboardLandingR || InboardLandingL && InboardLandingR)
            {
                mask |= 0x0004;
            }

            // Taxi lights
            if (Taxi)
                mask |= 0x0008;


            if (Strobe)
                mask |= 0x0010;

            // The Logo flag sets four bits, 0x0020, 0x0040, 0x0100 and 0x0200, while the runway
            // turnoff flags set none. With every flag true the mask is 0x03FF.
            if (Logo)
                mask |= 0x0020;

            if (Logo)
                mask |= 0x0040;

            if (Wing)
                mask |= 0x0080;

            if (Logo)
                mask |= 0x0100;

            if (Logo)
                mask |= 0x0200;

            return mask;
        }

        public override string ToString()
        {
            return "LightingModel: OLL - " + OutboardLandingL + ", OLR: " + OutboardLandingR + ", ILL: " + InboardLandingL + ", ILR: " + InboardLandingR + ", RTL: " +
                RunwayTurnoffL + ", RTR: " + RunwayTurnoffR + ", Taxi: " + Taxi + ", BU: " + BeaconUpper + ", BL: " + BeaconLower + ", NavL: " + NavL + ", NavR: " + NavR + ", Strobe: " + Strobe + ", Wing: " + Wing + ", Logo: " + Logo;
        }
    }
}
