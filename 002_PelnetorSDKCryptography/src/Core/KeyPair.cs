/*
 * Holds a public and private key as settable byte arrays.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Cryptography.Core;

public sealed class KeyPair : IKeyPair
{
    public byte[] PublicKey { get; set; }
    public byte[] PrivateKey { get; set; }
}
