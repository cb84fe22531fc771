using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

// ReSharper disable once CheckNamespace
namespace Pelnetor.Core.SPx.RadarSettings.Plugin
{
    /// <inheritdoc />
    public abstract class SPxRadarSettingsPlugin : ISPxRadarSettingsPlugin
    {
        /// <inheritdoc />
        public virtual int InitialDelaySeconds => 60;

        /// <inheritdoc />
        public virtual int ClutterMapStartupSeconds => 30;

        /// <inheritdoc />
        public virtual ushort SensorPort => 6317;

        /// <inheritdoc />
        public virtual int ClutterGuardThreshold => 40;
        
        /// <inheritdoc />
        public virtual int ExtraPowerOffset => 0;

        /// <inheritdoc />
        public virtual bool DoExponentCorrection => false;

        /// <inheritdoc />
        public virtual double Gain => 1;

        /// <inheritdoc />
        public virtual double STCGainAtRange0 => 1;

        /// <inheritdoc />
        public virtual double STCActiveRangeWorld => 50;

        /// <inheritdoc />
        public Guid PluginId => Guid.Empty;

        /// <inheritdoc />
        public abstract int TrackingThreshold { get; }

        /// <inheritdoc />
        public abstract int DebrisChannelThreshold { get; }
    }
}
