/*
 * Internal license states, numbered from Licensed (0) to Invalid (4).
 */
namespace WELROFEN.Licensing
{
	internal enum LicenseState
    {
        Licensed = 0,
        Trial = 1,
        Expired = 2,
        Tampered = 3,
        Invalid = 4,
    }
}
