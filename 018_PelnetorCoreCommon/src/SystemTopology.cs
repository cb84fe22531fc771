namespace Pelnetor.Core.Common
{
    using Pelnetor.SDK.Common.Models;

    /// <summary>
    /// The site the system stands on, as the camera drivers see it.
    /// </summary>
    public class SystemTopology
    {
        public SiteConfiguration SiteConfiguration { get; set; }
    }
}
