using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

// ReSharper disable once CheckNamespace
namespace Pelnetor.Core.SPx.RadarSettings.Plugin
{
    /// <inheritdoc />
    [Export("HDR200", typeof(ISPxRadarSettingsPlugin))]
    [PartMetadata("SystemModuleTypeCompatible", SystemModuleType.LocalSensorModule)]
    [Export]
    public class HDR200 : SPxRadarSettingsPlugin
    {
        /// <inheritdoc />
        public override int InitialDelaySeconds => 40;

        /// <inheritdoc />
        public override int ClutterMapStartupSeconds => 20;

        /// <inheritdoc />
        public override int TrackingThreshold => 22;

        /// <inheritdoc />
        public override int DebrisChannelThreshold => 22;

        /// <inheritdoc />
        public override double STCGainAtRange0 => 0.1;

        /// <inheritdoc />
        public override double STCActiveRangeWorld => 200;
    }
}
