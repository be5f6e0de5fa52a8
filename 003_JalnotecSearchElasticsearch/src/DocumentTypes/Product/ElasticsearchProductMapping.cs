/*
 * Declares the Elasticsearch field mapping for product documents, and MappingType ties it to
 * ElasticsearchProduct. Analyzed strings are tokenised for full-text search, NotAnalyzed values
 * are indexed as single exact terms for filtering, sorting and faceting, and fields marked No are
 * returned with the document but cannot be searched. The names follow the documents the product
 * factory builds, so the two must change together.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Dependency;

using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product
{
	[DependencyName("ElasticsearchProductMapping")]
	public class ElasticsearchProductMapping : IElasticsearchMapping, IDependency
	{
		public virtual RootObjectMapping GetMapping()
		{
			var result = new RootObjectMapping();
			// The dictionary is assigned before any Add. Dictionary.Add throws ArgumentException
			// on a repeated key, so each field name may be listed only once.
			result.Properties = new Dictionary<PropertyNameMarker, IElasticType>();

			// Prices are float and not analyzed so they can back range filters and sorting.
			result.Properties.Add("basicListPrice".ToCamelCase(), new NumberMapping { Type = "float", Index = NonStringIndexOption.NotAnalyzed });
			// Sale dates use Index No, so they come back with the document but cannot be queried.
			result.Properties.Add("basicSaleEndDate".ToCamelCase(), new DateMapping { Index = NonStringIndexOption.No });
			result.Properties.Add("basicSalePrice".ToCamelCase(), new NumberMapping { Type = "float", Index = NonStringIndexOption.NotAnalyzed });
			result.Properties.Add("basicSaleStartDate".ToCamelCase(), new DateMapping { Index = NonStringIndexOption.No });
			// Exact-term field: the factory keeps mixed case in category values after their first
			// 72 characters, so term queries must match that casing.
			result.Properties.Add("categories".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("categoryNames".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("categoryTree".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("content".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("customerNames".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("customers".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			// Ids are tokenised with braretiaLowercaseAnalyzer, which must be defined in the index
			// settings or index creation fails.
			result.Properties.Add("id".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed, Analyzer = "braretiaLowercaseAnalyzer" });
			result.Properties.Add("isSponsored".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			// Both ERP number forms share the lowercase analyzer, so a query can hit either the
			// raw number or the version stripped of punctuation.
			result.Properties.Add("erpNumber".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed, Analyzer = "braretiaLowercaseAnalyzer" });
			result.Properties.Add("erpNumberWithoutSpecialCharacters".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed, Analyzer = "braretiaLowercaseAnalyzer" });
			// Filters are exact terms. They keep their full text when website-specific attributes
			// are on and lose their first 36 characters when off, so the same query matches
			// differently under each setting.
			result.Properties.Add("filters".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("filterNames".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("productId".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("languageCode".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("manufacturerItem".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("manufacturerItemWithoutSpecialCharacters".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("mediumImagePath".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
			result.Properties.Add("modifiedOn".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
			result.Properties.Add("name".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("price".ToCamelCase(), new NumberMapping { Type = "float", Index = NonStringIndexOption.NotAnalyzed });
			result.Properties.Add("priceFacet".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("productUrlSegment".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
			result.Properties.Add("restrictionGroupId".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("searchLookup".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("shippingWeight".ToCamelCase(), new NumberMapping { Type = "float", Index = NonStringIndexOption.No });
			result.Properties.Add("shortDescription".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			// The factory lowercases this copy of ShortDescription and NotAnalyzed keeps it as one
			// term, giving case-insensitive sorting on the whole text.
			result.Properties.Add("shortDescriptionSort".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("smallImagePath".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
			// sortOrder is the only integer field, while boost below is float, so the product of
			// the two boost factors keeps its fraction.
			result.Properties.Add("sortOrder".ToCamelCase(), new NumberMapping { Type = "integer", Index = NonStringIndexOption.NotAnalyzed });
			result.Properties.Add("boost".ToCamelCase(), new NumberMapping { Type = "float", Index = NonStringIndexOption.NotAnalyzed });
			result.Properties.Add("specifications".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			// Receives the space-joined text the factory assembles from several fields, tokenised
			// with the same lowercase analyzer as the ids.
			result.Properties.Add("spellingCorrection".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed, Analyzer = "braretiaLowercaseAnalyzer" });
			result.Properties.Add("styledChildren".ToCamelCase(), new StringMapping { Index = FieldIndexOption.Analyzed });
			result.Properties.Add("unitOfMeasure".ToCamelCase(), new StringMapping { Index = FieldIndexOption.No });
			result.Properties.Add("version".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });
			result.Properties.Add("websites".ToCamelCase(), new StringMapping { Index = FieldIndexOption.NotAnalyzed });

			// A fresh mapping is built on every call, so callers may modify the result without
			// affecting later calls.
			return result;
		}


		public virtual Type MappingType { get; } = typeof(ElasticsearchProduct);
	}
}
