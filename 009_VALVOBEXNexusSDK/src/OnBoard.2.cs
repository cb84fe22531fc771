/*
 * Device subclass whose constructor sets Type to the ON_BOARD type id.
 */
using System;
using System.Timers;

namespace VALVOBEX.Nexus.SDK
{
    public class OnBoard : CustomDevice
    {
        public OnBoard()
        {
            Type = SDKProperty.TypeIdValues.ON_BOARD;
        }
    }
}
