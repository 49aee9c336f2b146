/*
 * Parses a 20-character string of ten two-digit fields into control surface deflections. Each
 * field minus a per-surface offset gives degrees. That result divided by the same offset gives a
 * percent, which LimitToRange clamps to -100..100. The four elevator degree values are also
 * averaged. The parameterless constructor leaves every value at zero.
 */
namespace PSX.NET.MSFS.Shared
{
    public class ControlSurfaceModel
    {
        public int AileronOutboardLeftDeg { get; set; }
        public int AileronInboardLeftDeg { get; set; }
        public int AileronInboardRightDeg { get; set; }
        public int AileronOutboardRightDeg { get; set; }
        public int ElevatorOutboardLeftDeg { get; set; }
        public int ElevatorInboardLeftDeg { get; set; }
        public int ElevatorInboardRightDeg { get; set; }
        public int ElevatorOutboardRightDeg { get; set; }
        public int RudderUpperDeg { get; set; }
        public int RudderLowerDeg { get; set; }
        public int ElevatorAverageDeg { get; set; }

        public int AileronOutboardLeftPercent { get; set; }
        public int AileronInboardLeftPercent { get; set; }
        public int AileronInboardRightPercent { get; set; }
        public int AileronOutboardRightPercent { get; set; }
        public int ElevatorOutboardLeftPercent { get; set; }
        public int ElevatorInboardLeftPercent { get; set; }
        public int ElevatorInboardRightPercent { get; set; }
        public int ElevatorOutboardRightPercent { get; set; }
        public int RudderUpperPercent { get; set; }
        public int RudderLowerPercent { get; set; }

        public ControlSurfaceModel() { }
        public ControlSurfaceModel(string data)
        {
            // Field i starts at character 2*i, and subtracting the offset makes the offset the
            // zero point: for this surface "15" gives 0, "30" gives 15 and "00" gives -15. Data
            // shorter than 20 characters makes Substring throw ArgumentOutOfRangeException, and a
            // non-numeric field makes int.Parse throw FormatException.
            AileronOutboardLeftDeg = int.Parse(data.Substring(0, 2)) - 15;
            AileronInboardLeftDeg = int.Parse(data.Substring(2, 2)) - 20;
            AileronInboardRightDeg = int.Parse(data.Substring(4, 2)) - 20;
            AileronOutboardRightDeg = int.Parse(data.Substring(6, 2)) - 15;
            ElevatorOutboardLeftDeg = int.Parse(data.Substring(8, 2)) - 15;
            ElevatorInboardLeftDeg = int.Parse(data.Substring(10, 2)) - 17;
            ElevatorInboardRightDeg = int.Parse(data.Substring(12, 2)) - 17;
            ElevatorOutboardRightDeg = int.Parse(data.Substring(14, 2)) - 15;
            RudderUpperDeg = int.Parse(data.Substring(16, 2)) - 32;
            RudderLowerDeg = int.Parse(data.Substring(18, 2)) - 32;

            // The float division keeps fractions until the cast truncates toward zero, so 10
            // degrees over 15 is 66.67, stored as 66. Fields above twice the offset overshoot: an
            // inboard aileron field of "50" gives 30 over 20 = 150, clamped to 100.
            AileronOutboardLeftPercent = LimitToRange((int)((float)AileronOutboardLeftDeg / 15 * 100), -100, 100);
            AileronInboardLeftPercent = LimitToRange((int)((float)AileronInboardLeftDeg / 20 * 100), -100, 100);
            AileronInboardRightPercent = LimitToRange((int)((float)AileronInboardRightDeg / 20 * 100), -100, 100);
            AileronOutboardRightPercent = LimitToRange((int)((float)AileronOutboardRightDeg / 15 * 100), -100, 100);
            ElevatorOutboardLeftPercent = LimitToRange((int)((float)ElevatorOutboardLeftDeg / 15 * 100), -100, 100);
            ElevatorInboardLeftPercent = LimitToRange((int)((float)ElevatorInboardLeftDeg / 17 * 100), -100, 100);
            ElevatorInboardRightPercent = LimitToRange((int)((float)ElevatorInboardRightDeg / 17 * 100), -100, 100);
            ElevatorOutboardRightPercent = LimitToRange((int)((float)ElevatorOutboardRightDeg / 15 * 100), -100, 100);
            RudderUpperPercent = LimitToRange((int)((float)RudderUpperDeg / 32 * 100), -100, 100);
            RudderLowerPercent = LimitToRange((int)((float)RudderLowerDeg / 32 * 100), -100, 100);

            // Integer division truncates toward zero, so degrees of 1, 1, 2 and 2 sum to 6 and
            // give 1, while a sum of -6 gives -1.
            ElevatorAverageDeg = (ElevatorOutboardLeftDeg + ElevatorInboardLeftDeg + ElevatorInboardRightDeg + ElevatorOutboardRightDeg) / 4;

        }

        /// <summary>
        /// Clamps value into the inclusive range, checking the minimum first, so 120 with -100..100
        /// returns 100.
        /// </summary>
        public int LimitToRange(int value, int inclusiveMinimum, int inclusiveMaximum)
        {
            if (value < inclusiveMinimum) { return inclusiveMinimum; }
            if (value > inclusiveMaximum) { return inclusiveMaximum; }
            return value;
        }

    }
}
