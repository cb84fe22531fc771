/*
 * Kinds of licensable item, with Machine as the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum LicenseableItemTypes
    {
        Machine,
        Plugin,
        Application,
        Package,
        Maintenance,
        SiteTrackerLicence
    }
}
