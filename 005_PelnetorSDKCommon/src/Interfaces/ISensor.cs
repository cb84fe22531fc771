/*
 * A positioned sensor entity with a range and an asset code. It computes coverage of a list of
 * area points and writes into a trace string passed by ref. It can compare its coverage with
 * another sensor and can calculate radar coverage areas, with virtual areas optional.
 */
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ISensor : IPositioned, ICameraPositionProvider, ISimpleEntity
{
	double Range { get; set; }
	
	string AssetCode { get; set; }

	ISensorCoverageDetails GetCoverageFor(IReadOnlyList<IVector3> areaPoints, ref string allocationTrace);

	bool HasSensorCoverageChanged(ISensor oldSensor);

	void CalculateRadarCoverageAreas(IEnumerable<IArea> virtualAreas = null);
}
