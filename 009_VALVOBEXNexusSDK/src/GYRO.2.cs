/*
 * Device subclass whose constructor sets Type to the GYRO type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class GYRO : CustomDevice
    {
        public GYRO()
        {
            Type = SDKProperty.TypeIdValues.GYRO;
        }
    }
}
