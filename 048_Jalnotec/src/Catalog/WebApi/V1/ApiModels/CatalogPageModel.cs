using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    /// <summary>
    /// What a catalog path stands for (a category, a product or a brand), with the page's titles,
    /// meta data, bread crumbs and redirects.
    /// </summary>
    public class CatalogPageModel : BaseModel
    {
        public CategoryModel Category { get; set; }

        public Guid? ProductId { get; set; }

        public Guid? BrandId { get; set; }

        public string Title { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string OpenGraphTitle { get; set; }

        public string OpenGraphUrl { get; set; }

        public string OpenGraphImage { get; set; }

        public string PrimaryImagePath { get; set; }

        public List<BreadCrumbModel> BreadCrumbs { get; set; }

        public bool ObsoletePath { get; set; }

        public string CanonicalPath { get; set; }

        public Dictionary<string, string> AlternateLanguageUrls { get; set; }

        public bool IsReplacementProduct { get; set; }

        public bool NeedRedirect { get; set; }

        public string RedirectUrl { get; set; }

        public string StructuredPageData { get; set; }
    }
}
