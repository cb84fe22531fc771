/*
 * Cloneable list of task schedules that can be checked against a given time and geographic
 * coordinate.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IDateTimeRestriction : ICloneable
{
    List<ITaskSchedule> Schedules { get; set; }

    bool CheckSchedules(DateTime time, IGeoCoordinate coordinate);
}
