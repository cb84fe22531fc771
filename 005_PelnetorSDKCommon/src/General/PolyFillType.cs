/*
 * Four polygon fill rules; pftEvenOdd is zero.
 */
namespace Pelnetor.SDK.Common.General
{
    public enum PolyFillType
    {
        pftEvenOdd,
        pftNonZero,
        pftPositive,
        pftNegative
    };
}
