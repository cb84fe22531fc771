/*
 * Field-of-view display modes; Automatic is the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum FieldOfViewVisibility
    {
        Automatic,
        Show,
        Hide,
        VisibleWithoutThreats,
        Clover
    }
}
