/*
 * Holds one process-wide logger, created before first use, in a static field.
 */
namespace MR300_SWDL
{
    internal class GlobalObjects
    {
        public static MR300_400_Logger GlobalLogger = new MR300_400_Logger();

    }
}
