/*
 * UseSystem is -1 and hidden, so the default zero value is AutoHide.
 */
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.Enums
{
    public enum LabelVisibilityType
    {
        [HideValue]
        UseSystem = -1,
        AutoHide = 0,
        Visible = 1,
        Hidden = 2
    }
}
