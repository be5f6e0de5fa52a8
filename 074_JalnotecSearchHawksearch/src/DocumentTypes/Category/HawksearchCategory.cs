/*
 * Describes a category as a search document in which every field is a list of values, and tags
 * each property with an index name, a field kind (keyword, text or number) and whether that field
 * is indexed. Through explicit interface members, the same object can be read as a flat category
 * record: each scalar is the first element of its list. The extension class maps the document into
 * the platform's category search result DTO. Any JSON properties that match no member are kept in
 * ExtensionProperties, so they survive a deserialize and serialize round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Category;
using Jalnotec.Search.Shared.Field.Attributes;
using Newtonsoft.Json;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category
{
    /// <summary>
    /// The interface members below call FirstOrDefault directly on the lists, so every list must be
    /// non-null before the object is read through ISearchObject or ISearchCategoryObject. An empty
    /// list is allowed and yields null for strings, Guid.Empty for Guids and 0 for numbers.
    /// </summary>
    public class HawksearchCategory : ISearchObject, ISearchCategoryObject
    {
        /// <summary>
        /// Marked as the primary key but not indexed, so it identifies the document without being
        /// searchable.
        /// </summary>
        [KeywordAttribute(Name = "id", IsPrimaryKey = true, Index = false)]
        public List<string> Id { get; set; }

        [KeywordAttribute(Name = "categoryId", Index = true)]
        public List<Guid> CategoryId { get; set; }

        [KeywordAttribute(Name = "languageCode", Index = true)]
        public List<string> LanguageCode { get; set; }

        [KeywordAttribute(Name = "websiteId", Index = true)]
        public List<Guid> WebsiteId { get; set; }

        [NumberAttribute(Name = "sortOrder", Index = true)]
        public List<int> SortOrder { get; set; }

        [TextAttribute(Name = "name", Index = true)]
        public List<string> Name { get; set; }

        [TextAttribute(Name = "shortDescription", Index = true)]
        public List<string> ShortDescription { get; set; }

        [KeywordAttribute(Name = "urlPath", Index = false)]
        public List<string> UrlPath { get; set; }

        [TextAttribute(Name = "pageTitle", Index = true)]
        public List<string> PageTitle { get; set; }

        [KeywordAttribute(Name = "smallImage", Index = false)]
        public List<string> SmallImage { get; set; }

        [KeywordAttribute(Name = "largeImage", Index = false)]
        public List<string> LargeImage { get; set; }

        [TextAttribute(Name = "metaDescription", Index = true)]
        public List<string> MetaDescription { get; set; }

        [TextAttribute(Name = "metaKeywords", Index = true)]
        public List<string> MetaKeywords { get; set; }

        [TextAttribute(Name = "content", Index = true)]
        public List<string> Content { get; set; }

        [NumberAttribute(Name = "boost", Index = true)]
        public List<float> Boost { get; set; }

        [TextAttribute(Name = "parentCategoryShortDescription", Index = true)]
        public List<string> ParentCategoryShortDescription { get; set; }

        [KeywordAttribute(Name = "version", Index = true)]
        public List<Guid> Version { get; set; }

        /// <summary>
        /// A new instance starts with the single value "category", which tags the document type
        /// unless deserialization or a caller replaces the list.
        /// </summary>
        [KeywordAttribute(Name = "type", Index = true)]
        public List<string> Type { get; set; } = new List<string> { "category" };

        /// <summary>
        /// Newtonsoft puts unmatched JSON properties into this dictionary when deserializing and
        /// writes them back as top-level properties when serializing.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object> ExtensionProperties { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// When the Id list is empty, this gives null.
        /// </summary>
        string ISearchObject.Id => Id.FirstOrDefault();

        /// <summary>
        /// When the list is empty, this gives Guid.Empty.
        /// </summary>
        Guid ISearchCategoryObject.CategoryId => CategoryId.FirstOrDefault();

        string ISearchCategoryObject.LanguageCode => LanguageCode.FirstOrDefault();

        Guid ISearchCategoryObject.WebsiteId => WebsiteId.FirstOrDefault();

        /// <summary>
        /// When the list is empty, this gives 0. For example, SortOrder = [5, 7] gives 5.
        /// </summary>
        int ISearchCategoryObject.SortOrder => SortOrder.FirstOrDefault();

        string ISearchCategoryObject.Name => Name.FirstOrDefault();

        string ISearchCategoryObject.ShortDescription => ShortDescription.FirstOrDefault();

        string ISearchCategoryObject.UrlPath => UrlPath.FirstOrDefault();

        string ISearchCategoryObject.PageTitle => PageTitle.FirstOrDefault();

        string ISearchCategoryObject.SmallImage => SmallImage.FirstOrDefault();

        string ISearchCategoryObject.LargeImage => LargeImage.FirstOrDefault();

        string ISearchCategoryObject.MetaDescription => MetaDescription.FirstOrDefault();

        string ISearchCategoryObject.MetaKeywords => MetaKeywords.FirstOrDefault();

        string ISearchCategoryObject.Content => Content.FirstOrDefault();

        float ISearchCategoryObject.Boost => Boost.FirstOrDefault();

        string ISearchCategoryObject.ParentCategoryShortDescription => ParentCategoryShortDescription.FirstOrDefault();

        Guid ISearchCategoryObject.Version => Version.FirstOrDefault();
    }

    public static class HawksearchCategoryExtensions
    {
        /// <summary>
        /// Unlike the interface members, the initializer guards each list with ?., so a null list
        /// becomes null for strings and falls back to 0 via ?? default for SortOrder and Boost.
        /// </summary>
        public static Core.Plugins.Search.Dtos.CategorySearchResultDto ToCategorySearchResultDto(
            this HawksearchCategory hawksearchCategory,
            Core.Context.ISiteContext siteContext)
        {
            var result = new Core.Plugins.Search.Dtos.CategorySearchResultDto
            {
                Name = hawksearchCategory.Name?.FirstOrDefault(),
                PageTitle = hawksearchCategory.PageTitle?.FirstOrDefault(),
                ShortDescription = hawksearchCategory.ShortDescription?.FirstOrDefault(),
                MetaDescription = hawksearchCategory.MetaDescription?.FirstOrDefault(),
                MetaKeywords = hawksearchCategory.MetaKeywords?.FirstOrDefault(),
                SortOrder = hawksearchCategory.SortOrder?.FirstOrDefault() ?? default,
                Boost = hawksearchCategory.Boost?.FirstOrDefault() ?? default,
                ParentCategoryShortDescription = hawksearchCategory.ParentCategoryShortDescription?.FirstOrDefault(),
                UrlPath = hawksearchCategory.UrlPath?.FirstOrDefault()
            };
            // The DTO's Id comes from CategoryId, not from the string Id list. This read has no
            // null guard, so CategoryId must be set; an empty list gives Guid.Empty.
            result.Id = hawksearchCategory.CategoryId.FirstOrDefault();
            return result;
        }
    }
}
