namespace Jalnotec.Common.Helpers
{
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Writes an object as the XML text of a feed file, through its XmlSerializer attributes.
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// The text as a .NET string holds it, declared UTF-16.
        /// </summary>
        public string SerializeXml(object value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The text declared UTF-8, as the file is stored.
        /// </summary>
        public string SerializeXmlUtf8(object value)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                {
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                }

                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
