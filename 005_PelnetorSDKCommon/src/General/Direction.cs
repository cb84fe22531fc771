/*
 * An internal two-value horizontal direction; dRightToLeft is zero.
 */
namespace Pelnetor.SDK.Common.General
{
    internal enum Direction
    {
        dRightToLeft,
        dLeftToRight
    };
}
