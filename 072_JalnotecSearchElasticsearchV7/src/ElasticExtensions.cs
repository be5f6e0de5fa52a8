/*
 * Serializes a search descriptor with the client's source serializer into compact JSON and returns
 * the raw request body as a string.
 */
using System.IO;
using Elasticsearch.Net;
using Nest;

namespace Jalnotec.Search.ElasticsearchV7
{
    public static class ElasticExtensions
    {
        public static string ToRawRequest<T>(this IElasticClient self, SearchDescriptor<T> searchDescriptor)
            where T : class
        {
            using (var stream = new MemoryStream())
            {
                self.SourceSerializer.Serialize(searchDescriptor, stream, SerializationFormatting.None);
                // The stream is rewound because reading from the write position would return an
                // empty string.
                stream.Position = 0;
                return new StreamReader(stream).ReadToEnd();
            }
        }
    }
}
