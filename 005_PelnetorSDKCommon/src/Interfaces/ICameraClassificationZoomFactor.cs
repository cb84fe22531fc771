/*
 * Pairs a classification with a zoom factor and can be cloned; Classification is a flag set, so
 * one entry can cover several types.
 */
using Pelnetor.SDK.Common.Enums;
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface ICameraClassificationZoomFactor : ICloneable, IEntityRequiredType
    {
        ClassificationTypes Classification { get; set; }

        double ZoomFactor { get; set; }
    }
}
