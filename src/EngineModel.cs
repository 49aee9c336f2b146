/*
 * Marks four engines as running from a semicolon-separated string, reading zero-based fields 17 to
 * 20 with invariant culture.
 */
using System;
using System.Globalization;

namespace PSX.NET.MSFS.Shared
{
    public class EngineModel
    {
        public bool Engine1Running { get; set; }
        public bool Engine2Running { get; set; }
        public bool Engine3Running { get; set; }
        public bool Engine4Running { get; set; }

        public EngineModel() { }

        public EngineModel(string data)
        {
            var split = data.Split(';');

            // Only a value strictly above 300 counts as running, so "301" sets the flag and "300"
            // does not. Fewer than 21 fields throws IndexOutOfRangeException.
            Engine1Running = int.Parse(split[17], CultureInfo.InvariantCulture) > 300;
            Engine2Running = int.Parse(split[18], CultureInfo.InvariantCulture) > 300;
            Engine3Running = int.Parse(split[19], CultureInfo.InvariantCulture) > 300;
            Engine4Running = int.Parse(split[20], CultureInfo.InvariantCulture) > 300;
        }
    }
}
