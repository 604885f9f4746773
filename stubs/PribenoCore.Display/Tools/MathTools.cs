// Stand-in for the maker's Display core library, which cannot be had.
using System;

namespace PribenoCore.Display.Tools
{
    public static class MathTools
    {
        public static double Pythagoras_Hypotenuse(double a, double b) => Math.Sqrt(a * a + b * b);

        public static double MillimeterToInch(double millimeters) => millimeters / 25.4;
    }
}
