using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Pelnetor.SDK.Common.General;

namespace Pelnetor.SDK.Common.Extensions
{
    /// <summary>
    /// Provides common XML serialization and deserialization extension methods.
    /// </summary>
    public static class XmlExtensions
    {
        /// <summary>
        /// Serializes an object to an XDocument.
        /// </summary>
        /// <typeparam name="T">The type of the object to serialize.</typeparam>
        /// <param name="item">The object to serialize.</param>
        /// <param name="serializer">Optional XML serializer.</param>
        /// <param name="encoding">Optional text encoding.</param>
        /// <returns>An XDocument representing the object, or null if serialization fails.</returns>
        public static XDocument ToXml<T>(this T item, XmlSerializer serializer = null, Encoding encoding = null)
            where T : class
        {
            // Any failure returns null instead of throwing.
            try
            {
                using var stringWriter = new EncodedStringWriter(encoding ?? Encoding.UTF8);

                // A serializer passed in is used as is; otherwise one is built for T.
                serializer ??= new XmlSerializer(typeof(T));

                serializer.Serialize(stringWriter, item);

                return XDocument.Parse(stringWriter.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Converts an XDocument to a string with XML declaration.
        /// </summary>
        /// <param name="doc">The XDocument to convert.</param>
        /// <returns>String representation of the XDocument with XML declaration.</returns>
        /// <exception cref="ArgumentNullException">Thrown if doc is null.</exception>
        public static string ToStringWithDeclaration(this XDocument doc)
        {
            if (doc == null)
                throw new ArgumentNullException(nameof(doc));

            using var memoryStream = new MemoryStream();
            using var textWriter = new XmlTextWriter(memoryStream, new UTF8Encoding());

            doc.Save(textWriter);
            textWriter.Flush();

            // Rewinds so the reader starts at the written bytes.
            memoryStream.Position = 0;
            return new StreamReader(memoryStream).ReadToEnd();
        }

        /// <summary>
        /// A missing file and any read or parse error both return null.
        /// </summary>
        public static T FromXmlFile<T>(this string filePath) where T : class
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    return null;
                }

                // Opens with read access only, so a read-only file can still be loaded.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    return new XmlSerializer(typeof(T)).Deserialize(fs) as T;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false on any failure. FileMode.Create overwrites an existing file. Encoding
        /// defaults to UTF-8.
        /// </summary>
        public static bool SaveToXmlFile<T>(this T item, string filePath, Encoding encoding = null)
        {
            try
            {
                if (encoding == null)
                {
                    using (var sw = new StreamWriter(new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite), Encoding.UTF8))
                    {
                        XmlSerializer formatter = new XmlSerializer(typeof(T));
                        formatter.Serialize(sw, item);
                    }
                }
                else
                {
                    using (var sw = new StreamWriter(new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite), encoding))
                    {
                        XmlSerializer formatter = new XmlSerializer(typeof(T));
                        formatter.Serialize(sw, item);
                    }
                }
                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A null doc or a type mismatch returns null rather than throwing.
        /// </summary>
        public static T FromXml<T>(this XDocument doc) where T : class
        {
            try
            {
                using var reader = doc.CreateReader();
                return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
