using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.Enums
{
    public enum LicenceType
    {
        /// <summary>
        /// Kept at 0 so an unset licence type reads as Temporary.
        /// </summary>
        [HideValue]
        Temporary,	// This is the default value that we want to hide for new serialised licences(hence using initialisation of 0) as this causes errors for current plugins that compare using the Licence.Type member
        Standard,
        Trial
    }
}
