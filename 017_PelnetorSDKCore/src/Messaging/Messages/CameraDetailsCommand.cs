using System;
using System.Collections.Generic;
using Pelnetor.SDK.Messaging.Interfaces;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// The details a camera reports: its media profile tokens and video streams.
    /// </summary>
    public class CameraDetailsCommand
    {
        public Guid CameraId { get; set; }

        public List<string> MediaProfileTokens { get; set; }

        public List<string> RTSPStreams { get; set; }

        public ICameraDetails CameraDetails { get; set; }
    }
}
