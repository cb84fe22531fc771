using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

// ReSharper disable once CheckNamespace
namespace Pelnetor.Core.SPx.RadarSettings.Plugin
{
    /// <inheritdoc />
    public abstract class LegacySPxRadarSettingsPlugin : SPxRadarSettingsPlugin
    {
        /// <inheritdoc />
        public override ushort SensorPort => 700;

        /// <inheritdoc />
        public override int ExtraPowerOffset => 30;

        /// <inheritdoc />
        public override double Gain => 2;

        /// <inheritdoc />
        public override bool DoExponentCorrection => true;
    }
}
