// Stand-in for the maker's Display core library, which cannot be had: only the members that
// TelvoRix sets and reads.
using System;

namespace PribenoCore.Display.Dto
{
    public class Cabinet
    {
        public int Id { get; set; }

        public string Brand { get; set; }

        public string Serie { get; set; }

        public string Name { get; set; }

        public string LongName { get; set; }

        public Format Format { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int LedBoardWidth { get; set; }

        public int LedBoardHeight { get; set; }

        public double PitchV { get; set; }

        public double PitchH { get; set; }

        public double Depth { get; set; }

        public double Weight { get; set; }

        /// <summary>
        /// Radius of a curved cabinet; zero means flat.
        /// </summary>
        public double Curved { get; set; }

        public int AveragePowerConsumption { get; set; }

        public int MaxPowerConsumption { get; set; }

        public LedType LedType { get; set; }

        public int LedWidth { get; set; }

        public int LedHeight { get; set; }

        public int Brightness { get; set; }

        public int RefreshRate { get; set; }

        public string Contrast { get; set; }

        public int GrayScale { get; set; }

        public string ProtectionLevel { get; set; }

        public string Materials { get; set; }

        public Maintenance Maintenance { get; set; }

        public double CabinetPrice { get; set; }

        /// <summary>
        /// Pixels across and down: the cabinet's size divided by its pitch in that direction.
        /// </summary>
        public int HorizontalResolution => (int)Math.Round(Width / PitchH);

        public int VerticalResolution => (int)Math.Round(Height / PitchV);
    }
}
