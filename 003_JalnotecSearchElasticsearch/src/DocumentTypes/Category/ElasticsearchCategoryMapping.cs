/*
 * Builds the Elasticsearch field mapping for category documents and ties it to the
 * ElasticsearchCategory type through MappingType. Each call to GetMapping creates a new
 * RootObjectMapping and fills its property dictionary one field at a time. Text meant for
 * full-text search is analyzed. Identifiers and codes used for exact filtering are not analyzed.
 * Display-only values such as the URL path and image references are not indexed at all. Both
 * members are virtual, so a derived mapping can extend or replace them.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category
{
    [DependencyName("ElasticsearchCategoryMapping")]
    public class ElasticsearchCategoryMapping : IElasticsearchMapping
    {
        public virtual RootObjectMapping GetMapping()
        {
            var mapping = new RootObjectMapping
            {
                Properties = new Dictionary<PropertyNameMarker, IElasticType>()
            };

            // Unlike the other identifiers, Id is analyzed, using the analyzer named
            // braretiaLowercaseAnalyzer. That analyzer must already be defined in the index
            // settings when this mapping is applied.
            mapping.Properties.Add("Id".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed, Analyzer = "braretiaLowercaseAnalyzer" });
            mapping.Properties.Add("CategoryId".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("WebsiteId".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            // With Index set to No, the numeric value stays in the stored source but cannot be
            // searched. Adding the same field name twice would make Dictionary.Add throw.
            mapping.Properties.Add("SortOrder".ToCamelCase(), new NumberMapping { Type = "integer", Index = NonStringIndexOption.No });
            mapping.Properties.Add("Boost".ToCamelCase(), new NumberMapping { Type = "float", Index = NonStringIndexOption.No });
            // Analyzed fields that name no analyzer use the index's default analyzer.
            mapping.Properties.Add("Name".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("ShortDescription".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("MetaDescription".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("MetaKeywords".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("PageTitle".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("Content".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("UrlPath".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
            mapping.Properties.Add("LanguageCode".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
            mapping.Properties.Add("SmallImage".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
            mapping.Properties.Add("LargeImage".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
            mapping.Properties.Add("ParentCategoryShortDescription".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
            mapping.Properties.Add("Version".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });

            return mapping;
        }

        public virtual Type MappingType { get; } = typeof(ElasticsearchCategory);
    }
}
