namespace Pelnetor.SDK.Common.Attributes
{
    /// <summary>
    /// The installation an upgrade step is meant for.
    /// </summary>
    public enum UpgradeMode
    {
        DefaultMode,
        SiteMode,
        SiteAndSubsiteMode,
        ClientMode
    }
}
