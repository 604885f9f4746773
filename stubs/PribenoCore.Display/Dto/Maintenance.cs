// Stand-in for the maker's Display core library, which cannot be had.
namespace PribenoCore.Display.Dto
{
    public enum Maintenance
    {
        Unknown,
        Front,
        Rear,
        FrontAndRear
    }
}
