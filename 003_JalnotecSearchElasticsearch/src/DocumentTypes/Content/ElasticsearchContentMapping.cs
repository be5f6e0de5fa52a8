/*
 * Builds the Elasticsearch field mapping for content pages and ties it to the ElasticsearchContent
 * type through MappingType. Each call to GetMapping returns a new RootObjectMapping whose property
 * dictionary is filled in one pass. A repeated field name would make Dictionary.Add throw. Body,
 * title and meta text are analyzed for full-text search. Identifiers, the URL, the version and the
 * website are indexed as exact terms.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content
{
    [DependencyName("ElasticsearchContentMapping")]
    public class ElasticsearchContentMapping : IElasticsearchMapping
    {
        public virtual RootObjectMapping GetMapping()
        {
            var mapping = new RootObjectMapping
            {
                Properties = new Dictionary<PropertyNameMarker, IElasticType>()
            };

            // Analyzed fields that give no explicit analyzer fall back to the index's default
            // analyzer.
            mapping.Properties.Add("Body".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("ContentKey".ToCamelCase(), new StringMapping { Type = "integer", Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("DeviceType".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("LanguageId".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("MetaDescription".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("MetaKeywords".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            // PageType is kept in the source document but not indexed, so queries cannot match or
            // filter on it.
            mapping.Properties.Add("PageType".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
            mapping.Properties.Add("PersonaId".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("Title".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("Url".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("Version".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("WebsiteId".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });

            return mapping;
        }

        public virtual Type MappingType { get; } = typeof(ElasticsearchContent);
    }
}
