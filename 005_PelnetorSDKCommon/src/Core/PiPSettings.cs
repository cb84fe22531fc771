/*
 * Holds a picture-in-picture viewer's id, position, size and connection protocol.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class PiPSettings : ICloneable, IPositioned, IUniqueObject, IEntityRequiredType
    {
        public Guid Id { get; set; }
        public Vector3 Position { get; set; }
        public SizeType ViewerSize { get; set; }
        //Sets whether to use HESP protocol for the PiP video stream
        public ConnectionProtocol ConnectionProtocol { get; set; }

        public object Clone()
        {
            // MemberwiseClone shares the Position reference, so Position is replaced with the
            // result of its own Clone; a null Position stays null.
            var cln = (PiPSettings)MemberwiseClone();
            cln.Position = (Vector3)Position?.Clone();
            return cln;
        }
    }
}
