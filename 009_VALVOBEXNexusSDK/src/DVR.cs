/*
 * Device subclass that only sets Type to the DVR type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class DVR : CustomDevice
    {
        public DVR()
        {
            Type = SDKProperty.TypeIdValues.DVR;
        }
    }
}
