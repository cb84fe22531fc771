/*
 * An entity placed on the site that also provides camera positions, with a type, label visibility,
 * and marker and label sizes.
 */
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IPointOfInterest : ISchematicPosition, ICameraPositionProvider
{
	PointOfInterestTypes Type { get; set; }

	LabelVisibilityType HideLabel { get; set; }

	double POISize { get; set; }

	double POILabelSize { get; set; }
}
