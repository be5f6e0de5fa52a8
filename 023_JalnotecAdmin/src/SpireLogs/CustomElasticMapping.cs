/*
 * Adjusts ElasticLinq's mapping so SpireLog queries and results line up with the log documents in
 * the index. For SpireLog, the document type is empty, and four members map to the documents'
 * actual field paths. After normal JSON deserialisation, Timestamp is filled from the "@timestamp"
 * field. Every other type falls through to the base mapping.
 */
using System;
using System.Linq.Expressions;
using ElasticLinq;
using ElasticLinq.Logging;
using ElasticLinq.Mapping;
using ElasticLinq.Retry;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Newtonsoft.Json.Linq;

namespace Jalnotec.Admin.SpireLogs
{
    public class CustomElasticMapping : ElasticMapping
    {
        /// <summary>
        /// EnumFormat.Name makes enum values map by name rather than by number.
        /// </summary>
        public CustomElasticMapping() : base(true, true, false, true, EnumFormat.Name, null)
        {
        }

        public override string GetDocumentType(Type type)
        {
            if (type == typeof(SpireLog))
            {
                return string.Empty;
            }

            return base.GetDocumentType(type);
        }

        public override object Materialize(JToken sourceDocument, Type sourceType)
        {
            var result = sourceDocument.ToObject(sourceType);

            if (sourceType == typeof(SpireLog))
            {
                var timestamp = sourceDocument["@timestamp"];
                // A missing or JSON-null "@timestamp" leaves Timestamp at whatever ToObject
                // produced.
                if (timestamp != null && timestamp.Type != JTokenType.Null)
                {
                    ((SpireLog)result).Timestamp = timestamp.ToObject<DateTimeOffset>();
                }
            }

            return result;
        }

        public override string GetFieldName(Type type, MemberExpression memberExpression)
        {
            if (type == typeof(SpireLog))
            {
                switch (memberExpression.Member.Name)
                {
                    // Container and namespace names use the .keyword subfields, which hold the
                    // unanalysed values. This lets the repository's equality and StartsWith
                    // filters match exact text.
                    case nameof(SpireLog.ContainerName):
                        return "kubernetes.container_name.keyword";
                    case nameof(SpireLog.NamespaceName):
                        return "kubernetes.namespace_name.keyword";
                    // Id maps to the document's _id metadata field rather than a source field.
                    case nameof(SpireLog.Id):
                        return "_id";
                    case nameof(SpireLog.Timestamp):
                        return "@timestamp";
                }
            }
            return base.GetFieldName(type, memberExpression);
        }
    }
}
