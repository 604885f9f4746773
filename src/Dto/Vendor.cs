/*
 * Lists the two vendors a request can name.
 */
namespace TelvoRix.Dto
{
    public enum Vendor
    {
        Impedance,
        EvsavelCorp
    }
}
