// Stand-in for the maker's Display core library, which cannot be had.
using System;

namespace PribenoCore.Display.Tools
{
    public static class DistanceTools
    {
        /// <summary>
        /// From one metre per millimetre of pitch, below which the pixels show, to ten times the
        /// side of a square screen of that area.
        /// </summary>
        public static string GetDistance(double areaSquareMeters, double pitchMillimeters)
        {
            var nearest = pitchMillimeters;
            var farthest = Math.Max(nearest, 10 * Math.Sqrt(areaSquareMeters));
            return $"{nearest:0.0} m - {farthest:0.0} m";
        }
    }
}
