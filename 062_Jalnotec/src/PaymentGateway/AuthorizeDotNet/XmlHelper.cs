namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Handles encoding and decoding of XML, based upon a cached instance of the serializer for each request/response.
    /// </summary>
    internal static class XmlHelper
    {
        /// <summary>
        /// The serializer cache is a plain Dictionary, shared by every caller and guarded by a lock on itself.
        /// </summary>
        private static readonly Dictionary<Type, XmlSerializer> XmlSerializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// Encodes a request to a string.
        /// </summary>
        /// <typeparam name="T">The type of encoded request expected.</typeparam>
        /// <param name="request">The request.</param>
        /// <returns>A string encoded request.</returns>
        public static string EncodeRequest<T>(T request)
            where T : ANetApiRequest
        {
            using (var writer = new StringWriter())
            {
                XmlSerializer serializer = GetXmlSerializer<T>();

                serializer.Serialize(writer, request);

                return writer.ToString();
            }
        }

        /// <summary>
        /// Decodes a response into the expected type.
        /// </summary>
        /// <typeparam name="T">The type of response expected.</typeparam>
        /// <param name="response">The response.</param>
        /// <returns>An object of type T, which should be a gateway response.</returns>
        public static T DecodeResponse<T>(Stream response)
            where T : ANetApiResponse
        {
            XmlSerializer serializer = GetXmlSerializer<T>();

            return (T)serializer.Deserialize(response);
        }

        /// <summary>
        /// One serializer is kept per type, because building an XmlSerializer is costly.
        /// </summary>
        private static XmlSerializer GetXmlSerializer<T>()
        {
            Type requestType = typeof(T);

            lock (XmlSerializers)
            {
                if (XmlSerializers.TryGetValue(requestType, out var serializer))
                {
                    return serializer;
                }

                // Only one serializer is built per type, because the lookup and insert share the lock.
                return XmlSerializers[requestType] = new XmlSerializer(requestType);
            }
        }
    }
}
