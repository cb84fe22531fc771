/*
 * Fixed identity of the plugin, its id and display name, read by PluginCore.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Simulator.System.Plugin
{
    [ExcludeFromCodeCoverage]
    public static class PluginInfo
    {
        public static Guid PluginId = new Guid("{36A73ACE-7B23-438F-9A53-BF5FF1D4E139}");
        public static string PluginName = "System Simulator";
    }
}
