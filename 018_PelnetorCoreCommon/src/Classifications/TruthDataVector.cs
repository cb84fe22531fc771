using System.Collections.Generic;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.Core.Common.Classifications
{
    /// <summary>
    /// A known track of one class: its raw feature window (rows of sightings, columns of features) and, once
    /// run through the classification model, the model's output for it.
    /// </summary>
    public class TruthDataVector
    {
        public TruthDataVector()
        {
            RawData = new List<List<float>>();
        }

        public TruthDataVector(string description, ClassificationTypes classification, bool isDebris, List<List<float>> rawData)
        {
            Description = description;
            Classification = classification;
            IsDebris = isDebris;
            RawData = rawData;
        }

        public string Description { get; set; }

        public ClassificationTypes Classification { get; set; }

        /// <summary>
        /// Debris tracks are only compared with debris truth data, and other tracks with the rest.
        /// </summary>
        public bool IsDebris { get; set; }

        public List<List<float>> RawData { get; set; }

        public float[] ScoredData { get; set; }
    }
}
