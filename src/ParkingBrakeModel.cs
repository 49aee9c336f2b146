/*
 * The parking brake is set only when the string is exactly "1".
 */
namespace PSX.NET.MSFS.Shared
{
    public class ParkingBrakeModel
    {
        public bool Set = false;

        public ParkingBrakeModel() { }

        public ParkingBrakeModel(string data)
        {
            Set = data == "1";
        }
    }
}
