/*
 * StringWriter whose Encoding property reports the encoding given at construction, instead of the
 * base class's UTF-16 default.
 */
using System.IO;
using System.Text;

namespace Pelnetor.SDK.Common.General
{
    public sealed class EncodedStringWriter : StringWriter
    {
        public EncodedStringWriter(Encoding desiredEncoding)
        {
            Encoding = desiredEncoding;
        }

        public override Encoding Encoding { get; }
    }
}
