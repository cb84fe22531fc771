/*
 * A registered provider that returns area parameter collections for a sensor, and is told whether
 * areas were updated.
 */
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface IAreaParameterProvider : IRegisterTypes
    {
        IEnumerable<IAreaParameterCollection> GetAreaParameters(ISensor sensor, bool areaUpdated);
    }
}
