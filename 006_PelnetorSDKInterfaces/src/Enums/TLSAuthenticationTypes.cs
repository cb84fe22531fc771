/*
 * TLS authentication choices numbered 0 to 4, with None as the default.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum TLSAuthenticationTypes
   {
      None,
      Fingerprint,
      CertificateServerOnly,
      Certificate,
      Simple = 4
   }
}
