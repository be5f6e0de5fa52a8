/*
 * Describes one category document as stored in the search index. NEST attributes set each
 * property's field name, its mapping kind (keyword, text or number) and whether the field can be
 * searched.
 */
using Jalnotec.Search.Shared.DocumentTypes.Category;
using Nest;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category
{
    [ElasticsearchType(RelationName = "category")]
    public class ElasticsearchCategory : ISearchCategoryObject
    {
        /// <summary>
        /// Keyword fields with Index = false, such as this id, the URL path and the image paths,
        /// are kept in the stored document but cannot be queried or filtered on.
        /// </summary>
        [Keyword(Name = "id", Index = false)]
        public string Id { get; set; }

        [Keyword(Name = "categoryId", Index = true)]
        public Guid CategoryId { get; set; }

        [Keyword(Name = "languageCode", Index = true)]
        public string LanguageCode { get; set; }

        [Keyword(Name = "websiteId", Index = true)]
        public Guid WebsiteId { get; set; }

        [Number(Name = "sortOrder", Index = true)]
        public int SortOrder { get; set; }

        /// <summary>
        /// Text fields are analyzed for full-text matching, while keyword fields such as the Guid
        /// ids match only exact values.
        /// </summary>
        [Text(Name = "name", Index = true)]
        public string Name { get; set; }

        [Text(Name = "shortDescription", Index = true)]
        public string ShortDescription { get; set; }

        [Keyword(Name = "urlPath", Index = false)]
        public string UrlPath { get; set; }

        [Text(Name = "pageTitle", Index = true)]
        public string PageTitle { get; set; }

        [Keyword(Name = "smallImage", Index = false)]
        public string SmallImage { get; set; }

        [Keyword(Name = "largeImage", Index = false)]
        public string LargeImage { get; set; }

        [Text(Name = "metaDescription", Index = true)]
        public string MetaDescription { get; set; }
        
        [Text(Name = "metaKeywords", Index = true)]
        public string MetaKeywords { get; set; }

        [Text(Name = "content", Index = true)]
        public string Content { get; set; }

        [Number(Name = "boost", Index = true)]
        public float Boost { get; set; }

        [Text(Name = "parentCategoryShortDescription", Index = true)]
        public string ParentCategoryShortDescription { get; set; }

        [Keyword(Name = "version", Index = true)]
        public Guid Version { get; set; }

        /// <summary>
        /// This property has no mapping attribute, so NEST's default mapping applies to it. It
        /// starts as an empty dictionary, not null.
        /// </summary>
        public Dictionary<string, string> CustomProperties { get; set; } = new Dictionary<string, string>();
    }
}
