using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Simulator.Plugins.Tests;

public class RadarSettingsTests
{
    [Fact]
    public void EachModel_IsResolvedByNameWithItsSettings()
    {
        using var host = new PluginHost();
        Assert.True(host.Di.LoadPlugins(SystemModuleType.LocalSensorModule));
        // Initial delay, clutter map start-up, port, clutter guard, power offset, exponent correction,
        // gain, STC gain at 0, STC range, tracking and debris thresholds.
        var table = new (string, int, int, ushort, int, int, bool, double, double, double, int)[]
        {
            ("AGS", 60, 30, 700, 40, 30, true, 2, 1, 50, 38),
            ("I500", 20, 10, 700, 70, 30, true, 2, 1, 50, 28),
            ("HDR100", 20, 10, 6317, 40, 0, false, 1, 1, 50, 16),
            ("HDR200", 40, 20, 6317, 40, 0, false, 1, 0.1, 200, 22),
            ("HDR300", 60, 30, 6317, 40, 0, false, 1, 0.1, 200, 22),
        };
        // Tuple equality checks each whole row, name included.
        foreach (var row in table)
        {
            var s = host.Di.Resolve<ISPxRadarSettingsPlugin>(row.Item1);
            Assert.Equal(row, (row.Item1, s.InitialDelaySeconds, s.ClutterMapStartupSeconds, s.SensorPort, s.ClutterGuardThreshold, s.ExtraPowerOffset,
                s.DoExponentCorrection, s.Gain, s.STCGainAtRange0, s.STCActiveRangeWorld, s.TrackingThreshold));
            // The debris threshold is not in the table; for every model it must equal the tracking
            // threshold.
            Assert.Equal(s.TrackingThreshold, s.DebrisChannelThreshold);
        }

        // An unknown name resolves to null instead of throwing, and the failure is recorded under
        // the interface's name.
        Assert.Null(host.Di.Resolve<ISPxRadarSettingsPlugin>("HDR400"));
        Assert.Contains("HDR400", host.Di.ResolveFailures[nameof(ISPxRadarSettingsPlugin)]);
    }
}
