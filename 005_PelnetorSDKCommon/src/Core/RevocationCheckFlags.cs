/*
 * An internal choice between no revocation check (0) and checking the whole chain (1).
 */
namespace Pelnetor.SDK.Common.Core
{
    internal enum RevocationCheckFlags
    {
        None = 0,
        WholeChain = 1
    }
}
