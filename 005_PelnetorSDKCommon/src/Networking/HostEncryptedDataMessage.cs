/*
 * Wraps a payload in an encrypted frame laid out as marker, nonce, a 4-byte payload-length field,
 * then ciphertext. One constructor parses and decrypts received bytes; the other takes plaintext
 * and a nonce, and the Data getter encrypts again on every read. The length field also serves as
 * the additional data passed to ISymmetricCryptography, so both Encrypt and Decrypt tie the
 * ciphertext to that length.
 */
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Interfaces.Interfaces;
using System;

namespace Pelnetor.SDK.Common.Networking
{
    public class HostEncryptedDataMessage : IRawData
    {
        private readonly ISymmetricCryptography _symmetricCryptography;
        private const uint MarkerValue = 0xDEADBEEF;

        private byte[] _marker;
        private readonly byte[] _nonce;
        private readonly byte[] _key;
        private byte[] _plainText;
        private uint _payloadLength;
        private byte[] _additionalData;
        private byte[] _cipherText;

        /// <summary>
        /// Buffers shorter than 4 bytes return false; otherwise the first 4 bytes pass through
        /// NetworkToHostUInt32 and are compared with MarkerValue.
        /// </summary>
        public static bool CheckMarker(byte[] data)
        {
            if (data.Length < 4)
            {
                return false;
            }

            var messageMarker = NumericExtensions.NetworkToHostUInt32(BitConverter.ToUInt32(data, 0));
            return messageMarker == MarkerValue;
        }

        public byte[] Data
        {
            get
            {
                // The additional data used here is the length field set by the PlainText setter.
                _cipherText = _symmetricCryptography.Encrypt(PlainText, _nonce, _key, _additionalData);

                // marker | nonce | additional data | cypher text
                _marker = BitConverter.GetBytes(NumericExtensions.HostToNetworkUInt32(MarkerValue));
                // For a 5-byte plaintext and an 8-byte nonce, the size is 4 + 8 + 4 + ciphertext
                // length.
                var data = new byte[_marker.Length + _nonce.Length + _additionalData.Length + _cipherText.Length];
                Buffer.BlockCopy(_marker, 0, data, 0, _marker.Length);
                Buffer.BlockCopy(_nonce, 0, data, _marker.Length, _nonce.Length);

                _additionalData = BitConverter.GetBytes(NumericExtensions.HostToNetworkUInt32(_payloadLength));
                Buffer.BlockCopy(_additionalData, 0, data, _marker.Length + _nonce.Length, _additionalData.Length);
                Buffer.BlockCopy(_cipherText, 0, data, _marker.Length + _nonce.Length + _additionalData.Length, _cipherText.Length);

                return data;
            }
        }

        /// <summary>
        /// Expects at least 16 bytes (4 marker, 8 nonce, 4 length), or a copy or the ciphertext
        /// allocation throws; all bytes after the first 16 are taken as ciphertext.
        /// </summary>
        public HostEncryptedDataMessage(ISymmetricCryptography symmetricCryptography, byte[] data, byte[] key)
        {
            _symmetricCryptography = symmetricCryptography;
            _key = key;

            _marker = new byte[4];
            Buffer.BlockCopy(data, 0, _marker, 0, _marker.Length);

            _nonce = new byte[8];
            Buffer.BlockCopy(data, _marker.Length, _nonce, 0, 8);

            _additionalData = new byte[4];
            Buffer.BlockCopy(data, _marker.Length + 8, _additionalData, 0, _additionalData.Length);
            _payloadLength = NumericExtensions.NetworkToHostUInt32(BitConverter.ToUInt32(_additionalData, 0));

            _cipherText = new byte[data.Length - _marker.Length - _nonce.Length - _additionalData.Length];
            Buffer.BlockCopy(data, _marker.Length + 8 + _additionalData.Length, _cipherText, 0, _cipherText.Length);

            // Decrypts with the received length bytes as additional data, then the PlainText
            // setter recomputes the length field from the decrypted bytes.
            PlainText = _symmetricCryptography.Decrypt(_cipherText, _nonce, key, _additionalData);
        }

        public HostEncryptedDataMessage(ISymmetricCryptography symmetricCryptography, byte[] plainText, byte[] nonce, byte[] key)
        {
            _symmetricCryptography = symmetricCryptography;
            PlainText = plainText;
            _nonce = nonce;
            _key = key;
        }

        public byte[] PlainText
        {
            get => _plainText;
            // Keeps the length field in step with the plaintext: 5 bytes gives a length of 5,
            // converted with HostToNetworkUInt32.
            private set
            {
                _plainText = value;
                _payloadLength = (uint)_plainText.Length;
                _additionalData = BitConverter.GetBytes(NumericExtensions.HostToNetworkUInt32(_payloadLength));
            }
        }
    }
}
