/*
 * Returns a new sample cabinet with fixed dimensions, pitch, power, LED, brightness, protection
 * and price values, used by the fake requests. Because each call makes a new object, changes made
 * to one request's cabinet stay with that request.
 */
using PribenoCore.Display.Dto;

namespace TelvoRix.Fake
{
    public static class FakeCabinet
    {
        public static Cabinet GetFake()
        {
            var result = new Cabinet();

            result.Id = 1;
            result.Brand = "CLT";
            result.Serie = "H Series";
            result.Name = "H191";
            result.LongName = "H191 (48x48)"; // 48.0cm x 48.0cm
            result.Format = Format.Four_By_Three;

            // Dimension
            result.Width = 480;           // mm
            result.Height = 480;          // mm
            // Two boards span each cabinet side: 2 x 240 = 480 mm.
            result.LedBoardWidth = 240;   // mm
            result.LedBoardHeight = 240;  // mm
            // Horizontal and vertical pitch are equal, so the board resolution is the same both
            // ways.
            result.PitchV = 1.93;         // mm
            result.PitchH = 1.93;         // mm
            result.Depth = 67.00;         // mm
            result.Weight = 6.00;         // kg

            // Power
            result.AveragePowerConsumption = 160;  // W/m2
            // Both power values are per square metre and get scaled by area when the quotation
            // fields are built.
            result.MaxPowerConsumption = 460;      // W/m2

            // Led
            result.LedType = LedType.SMD3535;
            result.LedWidth = 10;
            result.LedHeight = 10;

            // Brightness
            result.Brightness = 800;      // cd/m2
            result.RefreshRate = 2880;    // -
            result.Contrast = "2000:1";   // -
            result.GrayScale = 14;        // -

            // Protection
            result.ProtectionLevel = "IP 40"; // -
            result.Materials = "Aluminium";   // -
            result.Maintenance = Maintenance.Rear;

            // pricing
            result.CabinetPrice = 800;   // $

            return result;
        }
    }
}
