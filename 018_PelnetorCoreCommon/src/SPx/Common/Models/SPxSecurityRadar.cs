/*
 * An SPx radar entity: the constructor stamps the fixed radar entity type on each new instance,
 * and three config objects hold the radar's processing, video source and distribution settings.
 */
using System;
using Pelnetor.Core.SPx.Common.Config;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.Core.SPx.Common.Models
{
    /// <summary>
    /// An SPx radar of a security installation.
    /// </summary>
    public class SPxSecurityRadar : EntityUi
    {
        public static Guid EntityType = new Guid("{C4A1D7E2-5B38-4F06-8E9A-1F2B3C4D5E67}");

        public SPxSecurityRadar()
        {
            EntityTypeId = EntityType;
        }

        public double Range { get; set; }

        public Guid RadarModel { get; set; }

        public SPxProcessingParameters ProcessingParameters { get; set; }

        public SPxDataSource DataSourceConfig { get; set; }

        public CpDistribution DistributionConfig { get; set; }
    }
}
