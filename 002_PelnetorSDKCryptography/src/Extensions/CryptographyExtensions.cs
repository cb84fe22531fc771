/*
 * Reads the first eight bytes as a ulong, adds one, and returns new eight bytes.
 */
using System;

namespace Pelnetor.SDK.Cryptography.Extensions;

public static class CryptographyExtensions
{
    public static byte[] Increment(this byte[] nonce)
    {
        return BitConverter.GetBytes(BitConverter.ToUInt64(nonce, 0) + 1);
    }
}
