// Stand-in for the maker's Display core library, which cannot be had; the Fractions package does
// the work.
namespace PribenoCore.Display.Tools
{
    public class Fraction
    {
        private readonly Fractions.Fraction value;

        public Fraction(double value)
        {
            this.value = Fractions.Fraction.FromDoubleRounded(value);
        }

        /// <summary>
        /// The ratio in lowest terms, e.g. "31/50" for 0.62.
        /// </summary>
        public override string ToString() => value.ToString();
    }
}
