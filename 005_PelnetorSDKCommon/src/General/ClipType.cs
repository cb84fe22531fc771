/*
 * Four clipping operations; ctIntersection is the default zero.
 */
namespace Pelnetor.SDK.Common.General
{
    public enum ClipType
    {
        ctIntersection,
        ctUnion,
        ctDifference,
        ctXor
    };
}
