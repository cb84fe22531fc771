/*
 * A TCP client connection that can also send an XML document and be disposed.
 */
using System;
using System.Xml.Linq;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface IXmlClientConnectionHandler<T> : ITCPClientConnection<T>, IDisposable
    {
        void SendData(XDocument xml);
    }
}
