using System;

namespace Pelnetor.SDK.Common.Attributes
{
    /// <summary>
    /// The database version (major.minor) an upgrade belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UpgradeVersionAttribute : Attribute
    {
        public Version Version { get; }

        public UpgradeVersionAttribute(int major, int minor)
        {
            Version = new Version(major, minor);
        }
    }
}
