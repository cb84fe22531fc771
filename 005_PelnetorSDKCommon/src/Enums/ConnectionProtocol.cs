/*
 * Connection protocols numbered from 1, so the default zero matches neither.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum ConnectionProtocol
    {
        UDP = 1,
        TCP = 2,
    }
}
