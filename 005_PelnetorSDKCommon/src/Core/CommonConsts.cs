namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// Constants used across the platform.
    /// </summary>
    public static class CommonConsts
    {
        /// <summary>
        ///     Network datagrams of this type will not be parsed by the platform, so they can be used for
        ///     anything specific to a particular sensor.
        /// </summary>
        public const uint DebrisChannel = 32768;
    }
}
