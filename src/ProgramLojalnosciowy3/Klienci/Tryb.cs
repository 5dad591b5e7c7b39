/*
 * Declares a two-member enum with fixed integer values.
 */
namespace ProgramLojalnosciowy3.Klienci
{
    public enum Tryb
    {
        /// <summary>
        /// Zero, so an unassigned Tryb defaults to this member.
        /// </summary>
        Zwykły = 0,
        Grupowy = 1
    }
}
