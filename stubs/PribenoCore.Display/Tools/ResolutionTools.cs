// Stand-in for the maker's Display core library, which cannot be had.
using System.Linq;
using PribenoCore.Display.Dto;

namespace PribenoCore.Display.Tools
{
    public static class ResolutionTools
    {
        private static readonly (int H, int V, string Description)[] formats =
        {
            (640, 480, "VGA"),
            (800, 600, "SVGA"),
            (1024, 768, "XGA"),
            (1280, 720, "HD"),
            (1280, 1024, "SXGA"),
            (1366, 768, "WXGA"),
            (1920, 1080, "Full HD"),
            (1920, 1200, "WUXGA"),
            (2560, 1440, "QHD"),
            (3840, 2160, "4K UHD"),
            (7680, 4320, "8K UHD")
        };

        /// <summary>
        /// The known format of exactly that pixel size, or null.
        /// </summary>
        public static Resolution GetResolution(int horizontal, int vertical)
        {
            var format = formats.FirstOrDefault(f => f.H == horizontal && f.V == vertical);
            return format.Description == null ? null : new Resolution { Description = format.Description };
        }
    }
}
