/*
 * Converts a semicolon-separated string into ten flap and slat positions, dividing the first six
 * fields by 500 and the next four by 2250 as floats. AnyFlap then reports whether any of them is
 * above zero.
 */
using System;
using System.Globalization;

namespace PSX.NET.MSFS.Shared
{
    public class FlapModel
    {
        public float LeadingEdgeOutboardL;
        public float LeadingEdgeMidL;
        public float LeadingEdgeInboardL;
        public float LeadingEdgeInboardR;
        public float LeadingEdgeMidR;
        public float LeadingEdgeOutboardR;
        public float TrailingEdgeOutboardL;
        public float TrailingEdgeInboardL;
        public float TrailingEdgeInboardR;
        public float TrailingEdgeOutboardR;
        public FlapModel() { }

        public FlapModel(string data)
        {
            var split = data.Split(';');

            // Division by 500.0f keeps fractions, so "250" gives 0.5 and "500" gives 1.0.
            LeadingEdgeOutboardL = int.Parse(split[0], CultureInfo.InvariantCulture) / 500.0f;
            LeadingEdgeMidL = int.Parse(split[1], CultureInfo.InvariantCulture) / 500.0f;
            LeadingEdgeInboardL = int.Parse(split[2], CultureInfo.InvariantCulture) / 500.0f;
            LeadingEdgeInboardR = int.Parse(split[3], CultureInfo.InvariantCulture) / 500.0f;
            LeadingEdgeMidR = int.Parse(split[4], CultureInfo.InvariantCulture) / 500.0f;
            LeadingEdgeOutboardR = int.Parse(split[5], CultureInfo.InvariantCulture) / 500.0f;
            // Trailing edge fields use 2250 instead, so "1125" gives 0.5 and "2250" gives 1.0.
            // Fewer than ten fields makes indexing throw IndexOutOfRangeException.
            TrailingEdgeOutboardL = int.Parse(split[6], CultureInfo.InvariantCulture) / 2250.0f;
            TrailingEdgeInboardL = int.Parse(split[7], CultureInfo.InvariantCulture) / 2250.0f;
            TrailingEdgeInboardR = int.Parse(split[8], CultureInfo.InvariantCulture) / 2250.0f;
            TrailingEdgeOutboardR = int.Parse(split[9], CultureInfo.InvariantCulture) / 2250.0f;
        }
        /// <summary>
        /// True when any of the ten values is above zero, so an instance from the parameterless
        /// constructor returns false.
        /// </summary>
        public bool AnyFlap()
        {
            return LeadingEdgeInboardL > 0 || LeadingEdgeInboardR > 0 || LeadingEdgeMidL > 0 || LeadingEdgeMidR > 0 || LeadingEdgeOutboardL > 0 || LeadingEdgeOutboardR > 0 ||
                TrailingEdgeInboardL > 0 || TrailingEdgeInboardR > 0 || TrailingEdgeOutboardL > 0 || TrailingEdgeOutboardR > 0;
        }
    }
}
