/*
 * Stream protocols numbered from 1; zero matches neither.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum StreamProtocol
    {
        HTTP = 1,
        RTSP = 2
    }
}
