namespace Pelnetor.CameraProvider.Common.HIKVision
{
    /// <summary>
    /// WiperOn and WiperOff are 1 and 2 here and in the day/night set, so shared values match.
    /// </summary>
    public enum HIKVisionBasicCommands : uint
    {
        /// <summary>Turn on the wipers</summary>
        WiperOn = 1,

        /// <summary>Turn off the wiper</summary>
        WiperOff,        
    }

    /// <summary>
    /// Keeps the basic wiper values and appends the video-mode commands from 3 upward.
    /// </summary>
    public enum HIKVisionDayNightCommands : uint
    {
        /// <summary>Turn on the wipers</summary>
        WiperOn = 1,

        /// <summary>Turn off the wiper</summary>
        WiperOff,
        
        /// <summary>Selects the Day video mode</summary>
        Day,

        /// <summary>Selects the Night video mode</summary>
        Night,

        /// <summary>Returns the video mode to automatic</summary>
        DayNightAuto
    }
}
