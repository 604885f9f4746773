// Stand-in for the maker's Display core library, which cannot be had.
namespace PribenoCore.Display.Tools
{
    public static class NumberExtensions
    {
        public static float f32(this int value) => value;

        /// <summary>
        /// Drops the fraction, as a cast does.
        /// </summary>
        public static int i32(this double value) => (int)value;
    }
}
