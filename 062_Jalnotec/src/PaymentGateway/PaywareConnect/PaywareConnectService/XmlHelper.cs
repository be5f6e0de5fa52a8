/*
 * Converts request models to XML text and converts XML replies back into Response objects, using
 * XmlSerializer for both directions.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models;

namespace Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService
{
    public class XmlHelper
    {
        public static string EncodeRequest<T>(T request) where T : BaseTransaction
        {
            var serializer = new XmlSerializer(typeof(T));
            // Omitting the declaration and mapping only the empty namespace keep the body to the
            // bare TRANSACTION element, with no xmlns attributes.
            var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
            var xmlNameSpaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

            using (var stringWriter = new StringWriter())
            {
                using (var streamWriter = XmlWriter.Create(stringWriter, settings))
                {
                    serializer.Serialize(streamWriter, request, xmlNameSpaces);

                    return stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Decodes from a string; the overload below decodes from a stream and is the one the
        /// client calls.
        /// </summary>
        public static T DecodeResponse<T>(string response) where T : Response
        {
            var reader = new StringReader(response);
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(reader);
        }

        public static T DecodeResponse<T>(Stream response) where T : Response
        {
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(response);
        }
    }
}
