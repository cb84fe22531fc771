using Pelnetor.SDK.Interfaces.Interfaces;
using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Raw sighting data from the sensor, together with the rules it broke.
/// </summary>
public interface ITrackSightingData : ICloneable, IEntityRequiredType
{
    bool AlarmRaised { get; }
    bool RulesBroken { get; }
    /// <summary>
    /// Gives BrokenRules as a single string.
    /// </summary>
    string RulesBrokenList();
    /// <summary>
    /// Contains a list of IDs from Advanced Tracker rules that the track broke (if any).
    /// </summary>
    List<Guid> BrokenRules { get; }
}
