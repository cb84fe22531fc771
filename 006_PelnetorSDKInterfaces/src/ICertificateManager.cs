namespace Pelnetor.SDK.Interfaces
{
   using System.Collections.Generic;
   using System.Security.Cryptography.X509Certificates;

   /// <summary>
   /// Infrastructure servies use a certificate to encrypt data transfer. This interface
   /// provides methods to manage the creation of a self signed certificate and to examine
   /// the certificates that are installed on the local machine.
   /// </summary>
   public interface ICertificateManager
   {
      /// <summary>
      /// Get a specific certificate from the current user of local machine certificate store.
      /// </summary>
      /// <param name="thumprint"></param>
      /// <param name="currentUser"></param>
      /// <returns></returns>
      X509Certificate2 GetCertificateFromStore(string thumprint, bool currentUser);

      /// <summary>
      /// Generate a certificate that is valid for the supplied IP address.
      /// </summary>
      /// <param name="ipAddress"></param>
      /// <param name="dnsName"></param>
      /// <param name="overridePassword"></param>
      /// <returns></returns>
      X509Certificate2 GenerateCertificate(string ipAddress, string dnsName = null, string overridePassword = null);

      /// <summary>
      /// Generate a certificate that is valid for all of the supplied IP addresses.
      /// </summary>
      /// <param name="ipAddresses"></param>
      /// <param name="dnsName"></param>
      /// <param name="overridePassword"></param>
      /// <returns></returns>
      X509Certificate2 GenerateCertificate(IReadOnlyCollection<string> ipAddresses, string dnsName = null, string overridePassword = null);

      /// <summary>
      /// Generate a certificate that is valid for the supplied IP address and write it to file.
      /// </summary>
      /// <param name="ipAddresses"></param>
      /// <param name="dnsName"></param>
      /// <param name="fileName"></param>
      /// <param name="password"></param>
      void GenerateCertificateToFile(List<string> ipAddresses, string dnsName = null, string fileName = null, string password = null);
   }
}
