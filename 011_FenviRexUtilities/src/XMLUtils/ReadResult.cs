/*
 * Outcome of a read; an unassigned value defaults to Success (0).
 */
namespace FenviRex.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success = 0,
        Failed = 1
    }
}
