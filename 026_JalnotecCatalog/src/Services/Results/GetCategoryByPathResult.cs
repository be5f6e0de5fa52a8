/*
 * Holds the outcome of a lookup by path. That outcome is a category or product, breadcrumb links
 * and subcategories, plus flags and URLs for obsolete, canonical and redirect handling. All
 * members are virtual auto-properties with no logic of their own.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.WebFramework.Mvc;

    public class GetCategoryByPathResult : ResultBase
    {
        public virtual Category Category { get; set; }

        public virtual Product Product { get; set; }

        public virtual ICollection<NavLinkDto> BreadCrumb { get; set; }

        public virtual ICollection<Category> SubCategories { get; set; }

        public virtual bool ObsoletePath { get; set; }

        public virtual string CanonicalPath { get; set; }

        public virtual bool IsReplacementProduct { get; set; }

        public virtual bool NeedRedirect { get; set; }
        
        public virtual string RedirectUrl { get; set; }
    }
}
