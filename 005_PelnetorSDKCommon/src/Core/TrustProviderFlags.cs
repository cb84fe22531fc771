/*
 * Internal single-bit flags from 1 to 4096 that can be combined; no member uses the value 8.
 */
namespace Pelnetor.SDK.Common.Core
{
    internal enum TrustProviderFlags
    {
        UseIE4Trust = 1,
        NoIE4Chain = 2,
        NoPolicyUsage = 4,
        RevocationCheckNone = 16,
        RevocationCheckEndCert = 32,
        RevocationCheckChain = 64,
        RecovationCheckChainExcludeRoot = 128,
        Safer = 256,
        HashOnly = 512,
        UseDefaultOSVerCheck = 1024,
        LifetimeSigning = 2048,
        CacheOnlyUrlRetrieval = 4096
    }
}
