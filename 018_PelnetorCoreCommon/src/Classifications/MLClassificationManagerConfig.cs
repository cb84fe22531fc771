using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.Core.Common.Classifications
{
    /// <summary>
    /// Settings of the ML track classifier, stored as an entity and fetched by its Id.
    /// </summary>
    public class MLClassificationManagerConfig : SimpleEntity
    {
        /// <summary>
        /// Id of the settings used when no other configuration is asked for or found.
        /// </summary>
        public static readonly Guid DefaultSettingsId = new Guid("6B1C2F4E-3D0A-4E8B-9A57-2C8E1F04D9B3");

        /// <summary>
        /// Features per sighting; the model takes 11.
        /// </summary>
        public int NumFeatures { get; set; } = 11;

        /// <summary>
        /// Sightings in a track's window before it is classified; the model takes 10.
        /// </summary>
        public int NumSightings { get; set; } = 10;

        /// <summary>
        /// Most tracks scored together in one pass of the model.
        /// </summary>
        public int BatchSize { get; set; } = 10;

        /// <summary>
        /// Lowest probability (0..1) that is written back onto a track's sightings.
        /// </summary>
        public double MinClassification { get; set; }

        public bool ExcludeProvisionalSightings { get; set; }

        /// <summary>
        /// Truth data of this configuration; when empty, DefaultTruthData is used.
        /// </summary>
        public List<TruthDataVector> TruthData { get; set; } = new List<TruthDataVector>();

        public List<TruthDataVector> DefaultTruthData { get; set; } = new List<TruthDataVector>();

        public List<IMLReclassificationRule> MLReclassificationRules { get; set; } = new List<IMLReclassificationRule>();
    }
}
