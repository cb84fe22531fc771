using System;
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>Used for Mobile Endpoint Request/Update Mobile Layout Message</summary>
    public class MobileServerLayout : IEntityRequiredType
    {
        public List<MobileServerViewerDetails> Viewers { get; set; }

        /// <summary>
        /// Viewers starts as an empty list so callers can add without a null check; the setter can
        /// still replace it with null.
        /// </summary>
        public MobileServerLayout()
        {
            Viewers = new List<MobileServerViewerDetails>();
        }
    }

    /// <summary>Used for an individual viewers configuration</summary>
    public class MobileServerViewerDetails : IEntityRequiredType
    {
        /// <summary>Camera to display on viewer</summary>
        public Guid CameraId { get; set; }
        /// <summary>Stream to display on viewer (For video sources)</summary>
        public Guid StreamId { get; set; }
        /// <summary>Viewer number</summary>
        public ViewerWindow Layout { get; set; }
    }
}
