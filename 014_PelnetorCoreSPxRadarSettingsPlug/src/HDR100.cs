using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

// ReSharper disable once CheckNamespace
namespace Pelnetor.Core.SPx.RadarSettings.Plugin
{
    /// <inheritdoc />
    [Export("HDR100", typeof(ISPxRadarSettingsPlugin))]
    [PartMetadata("SystemModuleTypeCompatible", SystemModuleType.LocalSensorModule)]
    [Export]
    public class HDR100 : SPxRadarSettingsPlugin
    {
        /// <inheritdoc />
        public override int InitialDelaySeconds => 20;

        /// <inheritdoc />
        public override int ClutterMapStartupSeconds => 10;

        /// <inheritdoc />
        public override int TrackingThreshold => 16;

        /// <inheritdoc />
        public override int DebrisChannelThreshold => 16;
    }
}
