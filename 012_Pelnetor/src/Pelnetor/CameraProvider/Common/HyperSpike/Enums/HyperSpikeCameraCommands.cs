using System;

namespace Pelnetor.CameraProvider.Common.HyperSpike.Enums
{
    /// <summary>
    /// Camera Commands
    /// </summary>
    [FlagsAttribute]
    public enum HyperSpikeCameraCommands
    {
        /// <summary>Command groups</summary>
        CommandGroup = 1 << 0,
                
        /// <summary>Turn off the lights.</summary>
        LightOff = 1 << 1,

        /// <summary>Turn the lights to low.</summary>
        LightLow = 1 << 2,

        /// <summary>Turn the lights to medium.</summary>
        LightMed = 1 << 3,

        /// <summary>Turn the lights to high.</summary>
        LightHigh = 1 << 4,

        /// <summary>Turn the lights to auto.</summary>
        LightAuto = 1 << 5,

        /// <summary>
        /// Sum of distinct bits, so it equals a bitwise OR: 1+2+4+8+16+32 = 63. It includes
        /// CommandGroup, so every group shares bit 0.
        /// </summary>
        LightGroup = CommandGroup + LightOff + LightLow + LightMed + LightHigh + LightAuto,


        /// <summary>Turn off the audio.</summary>
        AudioOff = 1 << 6,

        /// <summary>Turn the audio to low.</summary>
        AudioLow = 1 << 7,

        /// <summary>Turn the audio to medium.</summary>
        AudioMed = 1 << 8,

        /// <summary>Turn the audio to high.</summary>
        AudioHigh = 1 << 9,

        /// <summary>Turn the audio to auto.</summary>
        AudioAuto = 1 << 10,

        /// <summary>
        /// 1+64+128+256+512+1024 = 1985. Each addend must be a unique bit, or addition carries into
        /// other flags.
        /// </summary>
        AudioGroup = CommandGroup + AudioOff + AudioLow + AudioMed + AudioHigh + AudioAuto,

        /// <summary>Start tracking the current object.</summary>
        AudioTrack = 1 << 11,

        /// <summary>Start tracking the current object automatically.</summary>
        AudioTrackAuto = 1 << 12,

        /// <summary>
        /// 1+2048+4096 = 6145. A new command needs the next free bit and must join its group's sum.
        /// </summary>
        AudioTrackGroup = CommandGroup + AudioTrack + AudioTrackAuto,
    }
}
