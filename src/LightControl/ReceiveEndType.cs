/*
 * Declares two ways a receive ends: carriage return or fixed length.
 */
namespace BelnoTor.LightControl
{
    public enum ReceiveEndType
    {
        依据回车符,
        定长
    }
}
