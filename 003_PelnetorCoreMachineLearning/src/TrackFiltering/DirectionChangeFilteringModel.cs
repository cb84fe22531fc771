/*
 * XML shape of the direction-change model: a list of entries, each holding a turn threshold in
 * degrees and the number of learned course changes above it. ProcessTrack compares turns only
 * against the first entry's threshold. The parameterless constructors serve XML deserialization,
 * and the list starts empty rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public class DirectionChangeFilteringModel
    {
        public DirectionChangeFilteringModel()
        {
            Cluster = new List<DirectionChangeFilteringData>();
        }

        [XmlElement]
        public List<DirectionChangeFilteringData> Cluster { get; set; }
    }

    public class DirectionChangeFilteringData
    {
        public DirectionChangeFilteringData()
        {
            
        }
        public DirectionChangeFilteringData(double stdDevDirectionChange, double stdDevDirectionChangeCount)
        {
            StdDevDirectionChange = stdDevDirectionChange;
            StdDevDirectionChangeCount = stdDevDirectionChangeCount;
        }

        [XmlElement]
        public double StdDevDirectionChange { get; set; }

        [XmlElement]
        public double StdDevDirectionChangeCount { get; set; }
    }
}
