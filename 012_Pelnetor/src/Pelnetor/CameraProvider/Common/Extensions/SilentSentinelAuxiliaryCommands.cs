namespace Pelnetor.CameraProvider.Common.Extensions
{
    /// <summary>
    /// Auxiliary codes that a Silent Sentinel camera takes in Data2 of a Pelco D 0x07 packet.
    /// </summary>
    // The numbers are a guess: nothing in the code gives them, only the names and their order.
    public enum SilentSentinelAuxiliaryCommands : byte
    {
        Wiper = 1,
        ICE = 2,
        DecreaseICE = 3,
        IncreaseICE = 4,
    }
}
