using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

// ReSharper disable once CheckNamespace
namespace Pelnetor.Core.SPx.RadarSettings.Plugin
{
    /// <inheritdoc />
    [Export("AGS", typeof(ISPxRadarSettingsPlugin))]
    [PartMetadata("SystemModuleTypeCompatible", SystemModuleType.LocalSensorModule)]
    [Export]
    public class AGS : LegacySPxRadarSettingsPlugin
    {
        /// <inheritdoc />
        public override int TrackingThreshold => 38;

        /// <inheritdoc />
        public override int DebrisChannelThreshold => 38;
    }
}
