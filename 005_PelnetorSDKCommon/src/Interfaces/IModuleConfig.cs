/*
 * Versioned configuration for a module, with a name, a minimum logging level and a restart delay.
 */
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IModuleConfig : IVersionedObject
{
    string Name { get; set; }

    LoggingLevel MinLoggingLevel { get; set; }
    
    int RestartDelay { get; set; }
}
