/*
 * Maps a child product onto Elasticsearch keyword fields with camel-case names. Keyword fields
 * match whole values, so restriction groups, visibility and attribute filters can be filtered
 * exactly, while the id is stored in the document but not searchable.
 */
using System.Collections.Generic;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product
{
	public class ElasticsearchChildProduct : ISearchChildProductObject
	{
		[Keyword(Name = "id", Index = false)]
		public string Id { get; set; }

		[Keyword(Name = "restrictionGroups", Index = true)]
		public List<string> RestrictionGroups { get; set; }

		[Keyword(Name = "defaultVisibility", Index = true)]
		public string DefaultVisibility { get; set; }

		[Keyword(Name = "attributeFilters", Index = true)]
		public List<string> AttributeFilters { get; set; }

		[Keyword(Name = "websiteAttributeFilters", Index = true)]
		public List<string> WebsiteAttributeFilters { get; set; }
	}
}
