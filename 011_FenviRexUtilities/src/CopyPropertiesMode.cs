/*
 * Three property-matching modes for copying, numbered 0 to 2.
 */
namespace FenviRex.Utilities
{
    public enum CopyPropertiesMode
    {
        PropertyName = 0,
        PropertyMatchAttribute = 1,
        PropertyNameAndMathAttribute = 2
    }
}
