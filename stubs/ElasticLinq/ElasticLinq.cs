// Stand-in for the ElasticLinq library, which no registry here serves: the document marks that the
// admin's log documents (SpireLog) carry, and the query that SpireLogsRepository runs. ElasticLinq
// translates a LINQ query into an Elasticsearch search; this stand-in reads the index's documents
// with one search when the query is enumerated (at most Elasticsearch's result window), fills each
// document's members from the fields that the mapping names for them, and runs the query over them.
namespace ElasticLinq
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net;
    using System.Text;

    using ElasticLinq.Logging;
    using ElasticLinq.Mapping;

    using Newtonsoft.Json.Linq;

    /// <summary>Marks a document field that the index keeps whole, not analysed.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NotAnalyzedAttribute : Attribute
    {
    }

    /// <summary>The address of an Elasticsearch server and the index (or index pattern) to search.</summary>
    public class ElasticConnection
    {
        public ElasticConnection(Uri endpoint, string index = null)
        {
            this.Endpoint = endpoint;
            this.Index = index;
        }

        public Uri Endpoint { get; }

        public string Index { get; }
    }

    /// <summary>Queries the connection's index through the mapping's names.</summary>
    public class ElasticContext
    {
        private const int ResultWindow = 10000;

        private readonly ElasticConnection connection;

        private readonly ElasticMapping mapping;

        private readonly ILog log;

        public ElasticContext(ElasticConnection connection, ElasticMapping mapping = null, ILog log = null)
        {
            this.connection = connection;
            this.mapping = mapping ?? new ElasticMapping();
            this.log = log;
        }

        /// <summary>A deferred query: the index is read when it is enumerated.</summary>
        public IQueryable<T> Query<T>()
        {
            return this.Read<T>().AsQueryable();
        }

        private IEnumerable<T> Read<T>()
        {
            var documentType = this.mapping.GetDocumentType(typeof(T));
            var address = this.connection.Endpoint.ToString().TrimEnd('/') + "/" + (this.connection.Index ?? "_all")
                + (string.IsNullOrEmpty(documentType) ? string.Empty : "/" + documentType) + "/_search";
            JObject response;
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    response = JObject.Parse(client.UploadString(address, "POST", "{\"size\":" + ResultWindow + ",\"query\":{\"match_all\":{}}}"));
                }
            }
            catch (WebException exception)
            {
                this.log?.Log(TraceEventType.Error, exception, null, "Searching {0} failed", address);
                throw;
            }

            var members = typeof(T).GetProperties().Where(o => o.CanWrite)
                .Select(o => new { Property = o, Field = this.mapping.GetFieldName(typeof(T), Expression.Property(Expression.Parameter(typeof(T)), o)) })
                .ToList();
            foreach (var hit in response["hits"]?["hits"] ?? new JArray())
            {
                var source = (JObject)hit["_source"] ?? new JObject();
                var document = (T)this.mapping.Materialize(source, typeof(T));
                foreach (var member in members)
                {
                    var value = member.Field == "_id" ? hit["_id"] : Field(source, member.Field);
                    if (value != null && value.Type != JTokenType.Null)
                    {
                        member.Property.SetValue(document, value.ToObject(member.Property.PropertyType));
                    }
                }

                yield return document;
            }
        }

        /// <summary>A field by its name or dotted path; a keyword subfield holds its field's value.</summary>
        private static JToken Field(JObject source, string name)
        {
            if (name.EndsWith(".keyword", StringComparison.Ordinal))
            {
                name = name.Substring(0, name.Length - ".keyword".Length);
            }

            var value = source.Properties().FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase))?.Value;
            if (value != null || !name.Contains("."))
            {
                return value;
            }

            var separator = name.IndexOf('.');
            return source[name.Substring(0, separator)] is JObject inner ? Field(inner, name.Substring(separator + 1)) : null;
        }
    }
}

namespace ElasticLinq.Mapping
{
    using System;
    using System.Globalization;
    using System.Linq.Expressions;

    using Newtonsoft.Json.Linq;

    public enum EnumFormat
    {
        Name,
        Value
    }

    /// <summary>The names of documents and fields in the index, and how a document becomes an object.</summary>
    public class ElasticMapping
    {
        private readonly bool camelCaseFieldNames;

        private readonly bool camelCaseTypeNames;

        private readonly bool pluralizeTypeNames;

        public ElasticMapping(bool camelCaseFieldNames = true, bool camelCaseTypeNames = true, bool pluralizeTypeNames = true, bool lowerCaseAnalyzedFieldValues = true, EnumFormat enumFormat = EnumFormat.Value, CultureInfo conversionCulture = null)
        {
            this.camelCaseFieldNames = camelCaseFieldNames;
            this.camelCaseTypeNames = camelCaseTypeNames;
            this.pluralizeTypeNames = pluralizeTypeNames;
        }

        public virtual string GetDocumentType(Type type)
        {
            var name = this.camelCaseTypeNames ? CamelCase(type.Name) : type.Name;
            return this.pluralizeTypeNames ? name + "s" : name;
        }

        public virtual object Materialize(JToken sourceDocument, Type sourceType)
        {
            return sourceDocument.ToObject(sourceType);
        }

        public virtual string GetFieldName(Type type, MemberExpression memberExpression)
        {
            var name = memberExpression.Member.Name;
            return this.camelCaseFieldNames ? CamelCase(name) : name;
        }

        private static string CamelCase(string name)
        {
            return name.Length == 0 ? name : char.ToLowerInvariant(name[0]) + name.Substring(1);
        }
    }
}

namespace ElasticLinq.Logging
{
    using System;
    using System.Collections.Generic;

    public enum TraceEventType
    {
        Critical,
        Error,
        Warning,
        Information,
        Verbose
    }

    public interface ILog
    {
        void Log(TraceEventType type, Exception ex, IDictionary<string, object> additionalInfo, string messageFormat, params object[] args);
    }
}

namespace ElasticLinq.Retry
{
    /// <summary>How a failed request is tried again; the stand-in tries each search once.</summary>
    public interface IRetryPolicy
    {
    }
}

namespace ElasticLinq.Request.Visitors
{
    /// <summary>A document that carries its own id.</summary>
    public interface HasId
    {
        string Id { get; }
    }
}
