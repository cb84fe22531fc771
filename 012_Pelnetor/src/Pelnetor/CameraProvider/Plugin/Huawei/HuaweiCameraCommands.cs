namespace Pelnetor.CameraProvider.Plugin.Huawei
{
    /// <summary>Huawei camera commands. (Wiper control)</summary>
    public enum HuaweiBasicCommands : uint
    {
        /// <summary>Turn on the wipers</summary>
        WiperOn = 1,

        /// <summary>Turn off the wiper</summary>
        WiperOff,        
    }

    /// <summary>Huawei camera commands. (Wiper control, infrared light)</summary>
    public enum HuaweiDayNightCommands : uint
    {
        /// <summary>Turn on the wipers</summary>
        WiperOn = 1,

        /// <summary>Turn off the wiper</summary>
        WiperOff,

        /// <summary>Turns on the infrared light.</summary>
        LightOn,

        /// <summary>Turns off the infrared light.</summary>
        LightOff,
    }
}
