/*
 * Declares a three-member enum numbered zero through two.
 */
namespace elmeTia
{
    public enum InsertSystem
    {
        /// <summary>
        /// Zero, so default(InsertSystem) is Subiekt.
        /// </summary>
        Subiekt = 0,
        Navireo = 1,
        SubiektNavireo = 2
    }
}
