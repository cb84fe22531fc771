/*
 * Device subclass whose constructor sets Type to the SERIALREMOTE type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class SerialRemote : CustomDevice
    {
        public SerialRemote()
        {
            Type = SDKProperty.TypeIdValues.SERIALREMOTE;
        }
    }
}
