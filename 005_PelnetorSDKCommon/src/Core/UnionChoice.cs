/*
 * An internal union choice numbered 1 to 5; the default zero matches no member.
 */
namespace Pelnetor.SDK.Common.Core
{
    internal enum UnionChoice
    {
        File = 1,
        Catalog = 2,
        Blob = 3,
        Signer = 4,
        Cert = 5
    }
}
