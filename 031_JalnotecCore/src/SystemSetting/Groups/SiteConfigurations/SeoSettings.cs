/*
 * Declares the SEO settings group for sitemap and canonical URL behaviour: three booleans and one
 * integer, each read under a key that matches its property name.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "SEO", Description = "", SortOrder = 8)]
    public class SeoSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Exclude Product Pages From Search Engines",
            Description = "If Yes, will exclude product pages from the sitemap and add a noindex tag to the product pages.",
            IsGlobal = false
        )]
        public virtual bool ExcludeProductPagesFromSearchEngines
        {
            // Reads false when unset, so product pages stay in the sitemap and carry no noindex
            // tag by default.
            get { return GetValue(false, "ExcludeProductPagesFromSearchEngines"); }
        }

        [SettingsField(
            DisplayName = "Microsite Canonical Products",
            Description =
                "If Yes, products on microsites will have their own canonical urls. If No, they will point to products on the root domain site when they exist there.",
            IsGlobal = false
        )]
        public virtual bool MicrositeCanonicalProducts
        {
            // Reads false when unset, so microsite products point at root-site canonical URLs
            // wherever the product exists there.
            get { return GetValue(false, "MicrositeCanonicalProducts"); }
        }
        
        [SettingsField(
            DisplayName = "Maximum URLs Per Site",
            Description = "Maximum number of URLs per site (before splitting into multiple sitemaps)",
            IsGlobal = false
        )]
        public virtual int SitemapMaximumUrlNumber
        {
            // Returns 40000 when unset. No MinValue or MaxValue is declared on this field.
            get { return GetValue(40000, "SitemapMaximumUrlNumber"); }
        }

        [SettingsField(
            DisplayName = "Canonical Links for Products in Sitemap",
            Description = "If Yes, will use canonical links for products in sitemap. If No, will use category product paths.",
            IsGlobal = false
        )]
        public virtual bool UseCanonicalLinksForProductsJalnoTecMap
        {
            // The property and key spell "JalnoTecMap"; any stored value must use this exact key.
            get { return GetValue(true, "UseCanonicalLinksForProductsJalnoTecMap"); }
        }
    }
}
