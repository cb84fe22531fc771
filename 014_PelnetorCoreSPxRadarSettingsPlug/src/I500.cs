using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

// ReSharper disable once CheckNamespace
namespace Pelnetor.Core.SPx.RadarSettings.Plugin
{
    /// <inheritdoc />
    [Export("I500", typeof(ISPxRadarSettingsPlugin))]
    [PartMetadata("SystemModuleTypeCompatible", SystemModuleType.LocalSensorModule)]
    [Export]
    public class I500 : LegacySPxRadarSettingsPlugin
    {
        /// <inheritdoc />
        public override int InitialDelaySeconds => 20;

        /// <inheritdoc />
        public override int ClutterMapStartupSeconds => 10;

        /// <inheritdoc />
        public override int TrackingThreshold => 28;

        /// <inheritdoc />
        public override int DebrisChannelThreshold => 28;

        /// <inheritdoc />
        public override int ClutterGuardThreshold => 70;
    }
}
