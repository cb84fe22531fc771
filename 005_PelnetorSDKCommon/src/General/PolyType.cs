/*
 * Marks a polygon as subject (0) or clip (1).
 */
namespace Pelnetor.SDK.Common.General
{
    public enum PolyType
    {
        ptSubject,
        ptClip
    }
}
