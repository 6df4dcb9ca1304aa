/*
 * Three regression curve kinds: linear, logarithmic and power, numbered 0–2.
 */
namespace FenviRex.Utilities.Regression
{
    public enum RegressionType
    {
        Linear = 0,
        Logarithmic = 1,
        Power = 2
    }
}
