/*
 * Collects what a catalog page request resolved to: a category, product, brand or product line,
 * breadcrumbs, subcategories and brand category images keyed by Guid. It also carries URL handling
 * values, namely an obsolete-path flag, a canonical path, alternate language URLs keyed by string,
 * and a redirect flag with a redirect URL, plus structured page data and a flag to enable it.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.WebFramework.Mvc;

    public class GetCatalogPageResult : ResultBase
    {
        /// <summary>
        /// The only collection here that starts filled, as an empty dictionary; the others start
        /// null.
        /// </summary>
        public virtual Dictionary<Guid, BrandCategoryImageDto> BrandCategoryImageDtos { get; set; } = new Dictionary<Guid, BrandCategoryImageDto>();

        public virtual ICategory Category { get; set; }

        public virtual Product Product { get; set; }

        public virtual Brand Brand { get; set; }

        public virtual ProductLine ProductLine { get; set; }

        public virtual NavLinkDto BrandFinalBreadCrumb { get; set; }

        public virtual ICollection<NavLinkDto> BreadCrumb { get; set; }

        public virtual ICollection<ICategory> SubCategories { get; set; }

        public virtual bool ObsoletePath { get; set; }

        public virtual string CanonicalPath { get; set; }

        public virtual Dictionary<string, string> AlternateLanguageUrls { get; set; }

        public virtual bool IsReplacementProduct { get; set; }

        public virtual bool NeedRedirect { get; set; }

        public virtual string RedirectUrl { get; set; }

        public virtual string StructuredPageData { get; set; }

        public virtual bool EnableStructuredPageData { get; set; }
    }
}
