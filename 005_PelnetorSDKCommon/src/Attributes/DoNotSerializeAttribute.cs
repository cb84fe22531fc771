using System;

namespace Pelnetor.SDK.Common.Attributes
{
    /// <summary>
    /// Marker only; it carries no data and has no effect without code that looks for it.
    /// </summary>
    public class DoNotSerializeAttribute : Attribute
    {
    }
}
