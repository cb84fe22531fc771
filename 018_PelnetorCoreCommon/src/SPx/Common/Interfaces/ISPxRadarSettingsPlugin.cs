using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.SPx.Common.Interfaces
{
    /// <summary>
    /// The SPx defaults of one radar model, exported under the model's name.
    /// </summary>
    public interface ISPxRadarSettingsPlugin : IPlugin
    {
        int InitialDelaySeconds { get; }

        int ClutterMapStartupSeconds { get; }

        ushort SensorPort { get; }

        int ClutterGuardThreshold { get; }

        int ExtraPowerOffset { get; }

        bool DoExponentCorrection { get; }

        double Gain { get; }

        double STCGainAtRange0 { get; }

        double STCActiveRangeWorld { get; }

        int TrackingThreshold { get; }

        int DebrisChannelThreshold { get; }
    }
}
