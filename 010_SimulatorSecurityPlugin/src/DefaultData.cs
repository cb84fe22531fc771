/*
 * Builds default entities for the security simulator. Each radar gets a new Id, a fixed parent and
 * radar model, a 500-unit range and default-constructed processing, data-source and distribution
 * configs. Each camera gets a user number, the camera entity type and a new GUID string as its
 * external id.
 */
using System;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.SPx.Common.Config;
using Pelnetor.Core.SPx.Common.Models;
using Pelnetor.SDK.Common.Core;

namespace Simulator.Security.Plugin
{
    public static class DefaultData
    {
        /// <summary>
        /// Fixed parent id shared by every generated radar, so all radars sit under the same parent
        /// entity.
        /// </summary>
        private static readonly Guid UniversalParentId = new Guid("{3CD4F0DC-62C0-4F74-BB97-454185607C92}");

        public static SPxSecurityRadar GenerateRadar(int radarNum)
        {
            var radar = new SPxSecurityRadar();
            radar.Id = Guid.NewGuid();
            radar.ParentId = UniversalParentId;
            radar.UserId = radarNum;

            // Configure entity
            radar.Name = $"Radar {radarNum}";
            // Radars line up along Y at X = 500: radarNum 3 gives (500, 750) and radarNum 0 gives
            // (500, 0). Z is left unassigned.
            radar.Position = new Vector3()
            {
                X = 500.0,
                Y = 250 * radarNum
            };
            radar.Range = 500.0;

            // Configure sensor
            radar.RadarModel = new Guid("{2D866626-3436-49D1-9079-4D85BD7A9563}");
            radar.ProcessingParameters = new SPxProcessingParameters();
            radar.DataSourceConfig = new SPxDataSource();
            radar.DistributionConfig = new CpDistribution();

            return radar;
        }

        public static Camera GenerateCamera(int cameraNum)
        {
            var camera = new Camera();
            camera.UserId = cameraNum;
            camera.EntityTypeId = Camera.EntityType;
            // A fresh GUID string on each call, so calls with the same cameraNum still get
            // distinct external ids.
            camera.ExternalId = Guid.NewGuid().ToString();
            camera.Name = $"Camera {cameraNum}";
            return camera;
        }
    }
}
