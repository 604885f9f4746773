// Stand-in for the maker's Display core library, which cannot be had.
using PribenoCore.Display.Dto;

namespace PribenoCore.Display.Tools
{
    public static class CabinetTools
    {
        /// <summary>
        /// Catalogue name of a cabinet: brand, serie and name, e.g. "CLT H Series H191".
        /// </summary>
        public static string OmegaName(Cabinet cabinet) => $"{cabinet.Brand} {cabinet.Serie} {cabinet.Name}";
    }
}
