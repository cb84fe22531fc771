/*
 * Holds five tunable doubles whose defaults are set by the constructor. Clone uses
 * MemberwiseClone, which copies every one of them, so the copy can change without affecting the
 * original.
 */
using System;

namespace Pelnetor.SDK.Common.Tracks
{
    /// <summary>
    /// Simple Data Class to hold Normalise parameters
    /// </summary>
    public class NormalisationParameters: ICloneable
    {
        public NormalisationParameters()
        {
            Amp =  0.347;
            B=   719.9;
            Cen = 0;
            Wid =  3.5997e6;
            Offset =  0.072;
        }

        public double Amp { get; set; }
        public double B { get; set; }
        public double Cen { get; set; }
        public double Wid { get; set; }
        public double Offset { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
