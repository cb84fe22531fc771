/*
 * XML shape of the area-covered model: a list of clusters, each holding one area that ProcessTrack
 * divides a track's area by. The parameterless constructors serve XML deserialization, and the
 * list starts empty rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public class AreaCoveredFilteringModel
    {
        public AreaCoveredFilteringModel()
        {
            Cluster = new List<AreaCoveredFilteringData>();
        }

        [XmlElement]
        public List<AreaCoveredFilteringData> Cluster { get; set; }
    }

    public class AreaCoveredFilteringData
    {
        public AreaCoveredFilteringData()
        {
            
        }
        public AreaCoveredFilteringData(double areaCovered)
        {
            AreaCovered = areaCovered;
        }

        [XmlElement]
        public double AreaCovered { get; set; }
    }
}
