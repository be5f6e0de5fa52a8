using System;
using System.Collections.Generic;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category
{
    /// <summary>Represents a category to be stored in Elasticsearch.</summary>
    [ElasticsearchType(Name = "category")]
    public class ElasticsearchCategory
    {
        /// <summary>Gets or sets the id of the Elasticsearch category.</summary>
        [Keyword(Name = "id", Index = false)]
        public string Id { get; set; }

        /// <summary>Gets or sets the id of the category.</summary>
        [Keyword(Name = "categoryId", Index = true)]
        public Guid CategoryId { get; set; }

        /// <summary>Gets or sets the language code.</summary>
        [Keyword(Name = "languageCode", Index = true)]
        public string LanguageCode { get; set; }

        /// <summary>Gets or sets the website id.</summary>
        [Keyword(Name = "websiteId", Index = true)]
        public Guid WebsiteId { get; set; }

        /// <summary>Gets or sets the category's sort order.</summary>
        [Number(Name = "sortOrder", Index = true)]
        public int SortOrder { get; set; }

        /// <summary>Gets or sets the category's name.</summary>
        [Text(Name = "name", Index = true)]
        public string Name { get; set; }

        /// <summary>Gets or sets the category's short description.</summary>
        [Text(Name = "shortDescription", Index = true)]
        public string ShortDescription { get; set; }

        /// <summary>Gets or sets the category's url path.</summary>
        [Keyword(Name = "urlPath", Index = false)]
        public string UrlPath { get; set; }

        /// <summary>Gets or sets the category's page title.</summary>
        [Text(Name = "pageTitle", Index = true)]
        public string PageTitle { get; set; }

        /// <summary>Gets or sets the category's small image.</summary>
        [Keyword(Name = "smallImage", Index = false)]
        public string SmallImage { get; set; }

        /// <summary>Gets or sets the category's large image.</summary>
        [Keyword(Name = "largeImage", Index = false)]
        public string LargeImage { get; set; }

        /// <summary>Gets or sets the category's meta description.</summary>
        [Text(Name = "metaDescription", Index = true)]
        public string MetaDescription { get; set; }

        /// <summary>Gets or sets the category's meta keywords.</summary>
        [Text(Name = "metaKeywords", Index = true)]
        public string MetaKeywords { get; set; }

        /// <summary>Gets or sets the category's content.</summary>
        [Text(Name = "content", Index = true)]
        public string Content { get; set; }

        /// <summary>Gets or sets the category's boost.</summary>
        [Number(Name = "boost", Index = true)]
        public float Boost { get; set; }

        /// <summary>Gets or sets the parent category's short description.</summary>
        [Text(Name = "parentCategoryShortDescription", Index = true)]
        public string ParentCategoryShortDescription { get; set; }

        /// <summary>Gets or sets the category index version.</summary>
        [Keyword(Name = "version", Index = true)]
        public Guid Version { get; set; }

        /// <summary>
        /// Has no mapping attribute, so its mapping comes from the client's defaults.
        /// </summary>
        public Dictionary<string, string> CustomProperties { get; set; } = new Dictionary<string, string>();
    }
}
