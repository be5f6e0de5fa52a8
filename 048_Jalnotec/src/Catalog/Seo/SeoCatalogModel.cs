/*
 * Carries a catalog page's product collection, page data and product settings, together with the
 * page metadata that IPage requires. That metadata covers titles, meta tags, canonical and Open
 * Graph values, robots and site-search flags, and previous and next page links.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.WebFramework;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Seo
{
    public class SeoCatalogModel : IPage
    {
        public virtual GetProductCollectionResult ProductCollection { get; set; }
        public virtual CatalogPageModel CatalogPage { get; set; }
        public virtual GetProductSettingsResult Settings { get; set; }
        public virtual string NextPageLink { get; set; }
        public virtual string PrevPageLink { get; set; }
        /// <summary>
        /// HideHeader and HideFooter are fixed at false and have no setter, unlike the other page
        /// flags, which can be set.
        /// </summary>
        public bool HideHeader => false;
        public bool HideFooter => false;
        public bool DisallowInRobotsTxt { get; set; }
        public bool DisallowFromSiteSearch { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
        public string CanonicalUrl { get; set; }
        public Dictionary<string, string> AlternateLanguageUrls { get; }
        public string Title { get; set; }
        public string PageTitle { get; set; }
        public string OpenGraphTitle { get; set; }
        public string OpenGraphImage { get; set; }
        public string OpenGraphUrl { get; set; }
        public string StructuredPageData { get; set; }
    }
}
