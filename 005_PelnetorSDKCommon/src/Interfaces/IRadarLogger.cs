/*
 * Logs a batch of radar log messages that is passed in as one list.
 */
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IRadarLogger
{
    void LogRadarMessages(List<LogMessage> logList);
}
