/*
 * Checks a PE file's Authenticode signature. On Windows it goes through WinVerifyTrust with a
 * marshalled WintrustFileInfo inside a WintrustData. Elsewhere it parses the PE headers, decodes
 * the PKCS#7 certificate table, verifies the signature and the signer's code-signing chain, and
 * recomputes the image hash to compare with the signed digest. Any exception on either path
 * becomes false.
 */
using System;
using System.Formats.Asn1;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// Checks the Authenticode signature of a PE file (exe or dll).
    /// </summary>
    public static class AuthenticodeTools
    {
        private static readonly Guid WintrustActionGenericVerifyV2 = new Guid("{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}");
        private const string SpcIndirectData = "1.3.6.1.4.1.311.2.1.4";
        private const string SpcPeImageData = "1.3.6.1.4.1.311.2.1.15";
        private const string CodeSigning = "1.3.6.1.5.5.7.3.3";

        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        private static extern uint WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionId, [In] WintrustData pWvtData);

        /// <summary>
        /// True only when the file carries a valid Authenticode signature whose image hash matches
        /// the file and whose certificate chains to a root the machine trusts. Unsigned, altered
        /// or unreadable files give false.
        /// </summary>
        public static bool IsTrusted(string fileName)
        {
            // Malformed headers throw from BitConverter or the ASN.1 readers, and a missing file
            // throws on read; each such case returns false here.
            try
            {
                return OperatingSystem.IsWindows() ? VerifyWithWintrust(fileName) : VerifyManaged(fileName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool VerifyWithWintrust(string fileName)
        {
            var fileInfo = new WintrustFileInfo(fileName, Guid.Empty);
            // WinVerifyTrust needs the file info in unmanaged memory; the block is freed when the
            // UnmanagedPointer is disposed, after the finally below.
            using (var pFile = new UnmanagedPointer(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WintrustFileInfo))), AllocMethod.HGlobal))
            {
                Marshal.StructureToPtr(fileInfo, pFile, false);
                try
                {
                    // WinVerifyTrust returns 0 only when verification succeeds.
                    return WinVerifyTrust(IntPtr.Zero, WintrustActionGenericVerifyV2, new WintrustData(pFile)) == 0;
                }
                finally
                {
                    // Frees what StructureToPtr allocated for the marshalled fields; it must run
                    // before the using frees the block itself.
                    Marshal.DestroyStructure(pFile, typeof(WintrustFileInfo));
                    fileInfo.Dispose();
                }
            }
        }

        private static bool VerifyManaged(string fileName)
        {
            // PE layout: DOS header -> "PE\0\0" -> COFF header (20 bytes) -> optional header.
            var pe = File.ReadAllBytes(fileName);
            if (BitConverter.ToUInt16(pe, 0) != 0x5A4D) return false;
            var peOffset = BitConverter.ToInt32(pe, 0x3C);
            if (BitConverter.ToUInt32(pe, peOffset) != 0x4550) return false;
            var optional = peOffset + 24;
            var magic = BitConverter.ToUInt16(pe, optional);
            // 0x10B is PE32 and 0x20B is PE32+, whose wider fields push the data directories to
            // 112 bytes instead of 96. Example: peOffset 0x80 gives optional 0x98 and, for PE32+,
            // directories 0x108.
            if (magic != 0x10B && magic != 0x20B) return false;
            var directories = optional + (magic == 0x20B ? 112 : 96);
            // The directory count sits just before the entries. The security directory is entry 4
            // of 8-byte entries, so at least five are needed and it starts at directories + 32
            // (0x128 in the example).
            if (BitConverter.ToUInt32(pe, directories - 4) < 5) return false;
            var checksum = optional + 64;
            var security = directories + 4 * 8;
            // The security directory holds a file offset, not an RVA.
            var tableOffset = BitConverter.ToInt32(pe, security);
            var tableSize = BitConverter.ToInt32(pe, security + 4);
            // Keeping the table after the directory entry and inside the file also keeps every
            // hash range length below non-negative.
            if (tableOffset < security + 8 || tableSize < 8 || (long)tableOffset + tableSize > pe.Length) return false;
            // WIN_CERTIFICATE: dwLength, wRevision, wCertificateType (2 = PKCS#7 SignedData).
            var certLength = BitConverter.ToInt32(pe, tableOffset);
            // Only the first certificate entry is read; it must be PKCS#7 and fit the table, and
            // its 8-byte header is skipped.
            if (BitConverter.ToUInt16(pe, tableOffset + 6) != 2 || certLength <= 8 || certLength > tableSize) return false;

            var cms = new SignedCms();
            cms.Decode(pe.AsSpan(tableOffset + 8, certLength - 8));
            if (cms.ContentInfo.ContentType.Value != SpcIndirectData || cms.SignerInfos.Count != 1) return false;
            // True checks the signature only and throws if it fails; the certificate is judged by
            // the chain below, which skips revocation and requires code-signing use.
            cms.CheckSignature(true);
            var signer = cms.SignerInfos[0].Certificate;
            if (signer == null) return false;
            using (var chain = new X509Chain())
            {
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                chain.ChainPolicy.ApplicationPolicy.Add(new Oid(CodeSigning));
                chain.ChainPolicy.ExtraStore.AddRange(cms.Certificates);
                if (!chain.Build(signer)) return false;
            }

            // SpcIndirectDataContent: { { type, value }, DigestInfo { { algorithm, params }, digest } }
            var content = new AsnReader(cms.ContentInfo.Content, AsnEncodingRules.BER).ReadSequence();
            // The signed content must describe a PE image; its digest algorithm picks the hash,
            // and an unlisted algorithm throws.
            if (content.ReadSequence().ReadObjectIdentifier() != SpcPeImageData) return false;
            var digestInfo = content.ReadSequence();
            var algorithm = digestInfo.ReadSequence().ReadObjectIdentifier() switch
            {
                "1.3.14.3.2.26" => HashAlgorithmName.SHA1,
                "2.16.840.1.101.3.4.2.1" => HashAlgorithmName.SHA256,
                "2.16.840.1.101.3.4.2.2" => HashAlgorithmName.SHA384,
                "2.16.840.1.101.3.4.2.3" => HashAlgorithmName.SHA512,
                _ => throw new CryptographicException("Unsupported digest algorithm")
            };
            var digest = digestInfo.ReadOctetString();

            // Authenticode image hash: everything but the checksum, the security directory entry
            // and the certificate table itself.
            using (var hash = IncrementalHash.CreateHash(algorithm))
            {
                // Hashed in file order: up to the checksum, from after it to the security entry,
                // from after that entry to the table, then everything after the table.
                hash.AppendData(pe, 0, checksum);
                hash.AppendData(pe, checksum + 4, security - checksum - 4);
                hash.AppendData(pe, security + 8, tableOffset - security - 8);
                hash.AppendData(pe, tableOffset + tableSize, pe.Length - tableOffset - tableSize);
                return CryptographicOperations.FixedTimeEquals(hash.GetHashAndReset(), digest);
            }
        }
    }

    /// <summary>
    /// WINTRUST_DATA for WinVerifyTrust; pFile points at a marshalled WintrustFileInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal sealed class WintrustData
    {
        /// <summary>
        /// Field order must match the native struct, which reads this class sequentially, and
        /// cbStruct gives its size; the defaults ask for no UI, no revocation checks and a file to
        /// verify.
        /// </summary>
        public uint cbStruct = (uint)Marshal.SizeOf(typeof(WintrustData));
        public IntPtr pPolicyCallbackData = IntPtr.Zero;
        public IntPtr pSIPClientData = IntPtr.Zero;
        public UiChoice dwUIChoice = UiChoice.NoUI;
        public RevocationCheckFlags fdwRevocationChecks = RevocationCheckFlags.None;
        public UnionChoice dwUnionChoice = UnionChoice.File;
        public IntPtr pFile;
        public StateAction dwStateAction = StateAction.Ignore;
        public IntPtr hWVTStateData = IntPtr.Zero;
        public IntPtr pwszURLReference = IntPtr.Zero;
        public TrustProviderFlags dwProvFlags = TrustProviderFlags.Safer;
        public UIContext dwUIContext = UIContext.Execute;

        public WintrustData(IntPtr fileInfo)
        {
            pFile = fileInfo;
        }
    }

    internal partial struct WintrustFileInfo
    {
        private void Dispose(bool disposing)
        {
            // Zeroing after the free means a second dispose frees nothing.
            if (pgKnownSubject != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pgKnownSubject);
                pgKnownSubject = IntPtr.Zero;
            }
        }
    }

    internal sealed partial class UnmanagedPointer
    {
        private void Dispose(bool disposing)
        {
            if (_ptr != IntPtr.Zero)
            {
                // The free call must match the allocator recorded in _meth; zeroing makes repeat
                // disposal a no-op, and a call from Dispose skips the finalizer.
                if (_meth == AllocMethod.HGlobal) Marshal.FreeHGlobal(_ptr);
                else Marshal.FreeCoTaskMem(_ptr);
                _ptr = IntPtr.Zero;
            }
            if (disposing) GC.SuppressFinalize(this);
        }
    }
}
