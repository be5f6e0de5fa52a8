/*
 * Serializes a NEST search descriptor to compact JSON with the client's source serializer, then
 * rewinds the memory stream to its start so the reader returns the whole request body.
 */
using System.IO;
using Elasticsearch.Net;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext
{
    public static class ElasticExtensions
    {
        public static string ToRawRequest<T>(this IElasticClient self, SearchDescriptor<T> searchDescriptor) where T : class
        {
            using (var ms = new MemoryStream())
            {
                self.SourceSerializer.Serialize(searchDescriptor, ms, SerializationFormatting.None);
                ms.Position = 0;

                return new StreamReader(ms).ReadToEnd();
            }
        }
    }
}
