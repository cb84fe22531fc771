/*
 * Combines the container with the service builder, and adds plugin loading per module type and a
 * Build step; LoadPlugins defaults to the pattern *Plugin*.dll.
 */
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IDependencyInjector : IGalvazaContainer, IGalvazaServiceBuilderBase
{
    bool LoadPlugins(SystemModuleType moduleType, string pluginSearchPattern = "*Plugin*.dll");

    void Build();
}
