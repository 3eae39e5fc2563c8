/*
 * Declares named function choices, including Sin, Cos and Tan.
 */
namespace BelnoTor.DvCalculator
{
    public enum OptFunc
    {
        平方根,
        Sin,
        Cos,
        Tan,
        高16位,
        低16位
    }
}
