/*
 * Fixed GUID and display name that identify the plugin, read by PluginCore.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Simulator.Security.Plugin
{
    [ExcludeFromCodeCoverage]
    public static class PluginInfo
    {
        public static Guid PluginId = new Guid("{E495860B-874C-4F2C-BB06-296AC57F84CE}");
        public static string PluginName = "Security Simulator";
    }
}
