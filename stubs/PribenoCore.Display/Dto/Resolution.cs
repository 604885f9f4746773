// Stand-in for the maker's Display core library, which cannot be had.
namespace PribenoCore.Display.Dto
{
    /// <summary>
    /// A known screen format, as found by ResolutionTools.GetResolution.
    /// </summary>
    public class Resolution
    {
        public string Description { get; set; }
    }
}
