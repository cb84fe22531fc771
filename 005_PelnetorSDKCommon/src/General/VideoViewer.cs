/*
 * An entity describing a video stream viewer: stream address, credentials, connection protocol,
 * network caching and display options. The constructor tags it with the EntityType id and sets the
 * defaults.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Common.General
{
    public class VideoViewer : Entity
    {
        /// <summary>
        /// Fixed type id that the constructor copies into EntityTypeId.
        /// </summary>
        public static Guid EntityType = new Guid("{925C32DC-2BE7-4220-8641-DC76B9D426EC}");
        public string StreamUrl { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public ConnectionProtocol ConnectionProtocol { get; set; }
        public int NetworkCaching { get; set; }
        public bool KeepAspectRatio { get; set; }
        public bool HidePtzControls { get; set; }
        public bool ShowTargetInfo { get; set; }
        public VideoViewer()
        {
            EntityTypeId = EntityType;
            // Defaults: caching 250, aspect ratio kept, PTZ controls shown, target info shown, UDP
            // connection.
            NetworkCaching = 250;
            KeepAspectRatio = true;
            HidePtzControls = false;
            ShowTargetInfo = true;
            ConnectionProtocol = ConnectionProtocol.UDP;
        }
    }
}
