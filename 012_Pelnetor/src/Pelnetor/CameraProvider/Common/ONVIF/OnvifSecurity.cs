using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.ONVIF
{
    /// <summary>
    /// Onvif security implementation levels
    /// </summary>
    public enum OnvifSecurity
    {
        /// <summary>
        /// Server allows unauthenticated access. Username and password are not sent.
        /// </summary>
        None,

        /// <summary>
        /// Uses the WS-Security UsernameToken with supporting Nonce and Timestamp elements.
        /// Server verifies timetamp (must be within 4-second window) and verifies authenticity
        /// of digest-based password.
        /// </summary>
        UsernameToken,

        /// <summary>
        /// Server requires HTTP Digest authentication per RFC2617. Username and password are not sent
        /// in clear-text over the network.
        /// </summary>
        Digest,

        /// <summary>
        /// Server selects username token (preferred) or digest authentication
        /// </summary>
        Auto
    }
}
