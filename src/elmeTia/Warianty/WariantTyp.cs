/*
 * Declares a two-member enum with explicit values one and two.
 */
namespace elmeTia.Warianty
{
    public enum WariantTyp
    {
        /// <summary>
        /// Listed first but numbered 2; declaration order does not set the values.
        /// </summary>
        Publiczny = 2,
        Prywatny = 1
    }
}
