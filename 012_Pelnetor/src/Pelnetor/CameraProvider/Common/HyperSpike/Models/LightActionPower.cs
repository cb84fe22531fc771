using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    /// <summary>
    /// The power level of the light action.
    /// </summary>
    public enum LightActionPower
    {
        /// <summary>Off</summary>
        [HideValue]
        Off = 0,

        /// <summary>Low</summary>
        Low,

        /// <summary>Med</summary>
        Med,

        /// <summary>High</summary>
        High,

        /// <summary>Strobe</summary>
        [HideValue]
        Strobe,

        /// <summary>Auto</summary>
        Auto
    }
}
