/*
 * Describes the read-only shape of an indexed category document: its identity, language and
 * website scope, display text, images, SEO metadata, sort order and a per-document boost.
 */
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Category
{
    public interface ISearchCategoryObject : ISearchObject
    {
        Guid CategoryId { get; }

        string LanguageCode { get; }

        Guid WebsiteId { get; }

        int SortOrder { get; }

        string Name { get; }

        string ShortDescription { get; }

        string UrlPath { get; }

        string PageTitle { get; }

        string SmallImage { get; }

        string LargeImage { get; }

        string MetaDescription { get; }

        string MetaKeywords { get; }

        string Content { get; }

        float Boost { get; }

        string ParentCategoryShortDescription { get; }

        /// <summary>
        /// Version is a Guid, so two versions can be compared for equality but not ordered.
        /// </summary>
        Guid Version { get; }
    }
}
