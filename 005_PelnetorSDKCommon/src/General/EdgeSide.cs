/*
 * An internal edge side, left (0) or right (1).
 */
namespace Pelnetor.SDK.Common.General
{
    internal enum EdgeSide
    {
        esLeft,
        esRight
    };
}
