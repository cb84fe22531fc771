/*
 * A property bag of the service addresses and feature flags an ONVIF device reported, with a
 * one-line text form.
 */
namespace Pelnetor.CameraProvider.Common.ONVIF.StandardServices
{
    /// <summary>
    /// What an ONVIF device reported about itself: its service addresses and what it supports.
    /// </summary>
    public class CameraCapabilities
    {
        /// <summary>
        /// Addresses are strings that stay null until they are set.
        /// </summary>
        public string PTZAddress { get; set; }
        public string MediaAddress { get; set; }
        public string DeviceAddress { get; set; }
        public bool RelayOutputsAvailable { get; set; }
        public bool InputsAvailable { get; set; }
        public bool AutoDiscoveryAvailable { get; set; }
        public bool RtpMulticastSupported { get; set; }
        public bool RtspTcpSupported { get; set; }
        public bool RtpTcpSupported { get; set; }
        public bool HTTPDigestSupported { get; set; }
        public bool UsernameTokenSupported { get; set; }

        /// <summary>
        /// The relay output, input and auto-discovery flags are not part of this text.
        /// </summary>
        public override string ToString()
        {
            return $"Device: {DeviceAddress} Media: {MediaAddress} PTZ: {PTZAddress} RTSP/TCP: {RtspTcpSupported} RTP/TCP: {RtpTcpSupported} " +
                   $"RTP multicast: {RtpMulticastSupported} Digest: {HTTPDigestSupported} UsernameToken: {UsernameTokenSupported}";
        }
    }
}
