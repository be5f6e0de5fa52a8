/*
 * Carries one category found by a category search: its id, name, descriptions, page title, meta
 * keywords and description, image paths, URL path, sort order, parent's short description and a
 * float Boost.
 */
using System;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class CategorySearchResultDto
    {
        public float Boost { get; set; }

        public Guid Id { get; set; }

        public string LargeImage { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string Name { get; set; }

        public string PageTitle { get; set; }

        public string ShortDescription { get; set; }

        public string SmallImage { get; set; }

        public int SortOrder { get; set; }

        public string ParentCategoryShortDescription { get; set; }

        public string UrlPath { get; set; }
    }
}
