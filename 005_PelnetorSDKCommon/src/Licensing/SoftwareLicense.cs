/*
 * Holds a named licence as an XML element alongside a public key string.
 */
using System.Xml.Linq;

namespace Pelnetor.SDK.Common.Licensing
{
  public class SoftwareLicense
  {
    public string Name { get; set; }
    public XElement EmbeddedLicense { get; set; }
    public string PublicKey { get; set; }
  }
}
