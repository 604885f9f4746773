using System.Globalization;
using System.Runtime.CompilerServices;
using Xunit;

// FieldsFactory and DocumentFactory are shared singletons, so their tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelvoRix.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// Amounts use "N", which follows the current culture: the tests read them as "1,234.50".
        /// </summary>
        [ModuleInitializer]
        internal static void PinCulture()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        }
    }
}
