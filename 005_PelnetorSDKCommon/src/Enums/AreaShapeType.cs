/*
 * Three area shapes; SquareArea is the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum AreaShapeType
    {
        SquareArea,
        RectangleArea,
        CircleArea
    }
}
