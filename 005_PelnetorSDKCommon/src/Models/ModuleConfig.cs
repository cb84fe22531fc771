/*
 * Module settings entity holding a restart delay and a minimum logging level, which starts at
 * Info.
 */
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Models;

public class ModuleConfig : Entity, IModuleConfig
{
    public int RestartDelay { get; set; }
    public LoggingLevel MinLoggingLevel { get; set; }

    public ModuleConfig()
    {
        MinLoggingLevel = LoggingLevel.Info;
    }
}
