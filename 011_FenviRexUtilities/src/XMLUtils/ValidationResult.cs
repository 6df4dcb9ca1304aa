/*
 * Outcome of a validation; an unassigned value defaults to Success (0).
 */
namespace FenviRex.Utilities.XMLUtils
{
    public enum ValidationResult
    {
        Success = 0,
        Failed = 1
    }
}
