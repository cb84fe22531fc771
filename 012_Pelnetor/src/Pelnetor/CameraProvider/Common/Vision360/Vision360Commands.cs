namespace Pelnetor.CameraProvider.Common.Vision360
{
    /// <summary>The 360 vision cameras - wiper turns on for 2 actuations</summary>
    public enum Vision360Commands : uint
    {
        /// <summary>Wiper</summary>
        DoubleWipe = 1,

        /// <summary>Infrared lights</summary>
        InfraredLights,

        /// <summary>White lights</summary>
        WhiteLights,

        /// <summary>Thermal zoom 1</summary>
        Thermalx1,

        /// <summary>Thermal zoom 2</summary>
        Thermalx2,

        /// <summary>Thermal zoom 4</summary>
        Thermalx4,

        /// <summary>Do Flat Field Correction on thermal</summary>
        DoFFC,
    }
}
