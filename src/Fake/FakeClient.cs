/*
 * Returns a new sample client with fixed address values, two of them empty.
 */
using TelvoRix.Dto;

namespace TelvoRix.Fake
{
    public static class FakeClient
    {
        public static Client GetFake() => new Client("Example Telecom", "1 Rue de l'Exemple", string.Empty, "00000", "Exampleville", string.Empty);
    }
}
