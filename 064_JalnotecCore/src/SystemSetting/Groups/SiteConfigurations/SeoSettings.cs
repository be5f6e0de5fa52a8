/*
 * Declares the SEO settings group: switches for product page indexing, canonical URLs on
 * microsites and in sitemaps, sitemap size, the IndexNow key, and which structured data blocks are
 * generated. Every getter calls GetValue with a per-field default. The booleans default to false
 * except canonical sitemap links, which default to true, and the sitemap limit defaults to 40,000
 * URLs. The one dependency requires ExcludeProductPagesFromSearchEngines to be false.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "SEO", Description = "", SortOrder = 8)]
    public class SeoSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Exclude Product Pages From Search Engines", Description = "If Yes, will exclude product pages from the sitemap and add a noindex tag to the product pages.", IsGlobal = false)]
        public virtual bool ExcludeProductPagesFromSearchEngines
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// Defaults to false, so per the description microsite products point at the root domain's
        /// product when it exists there.
        /// </summary>
        [SettingsField(DisplayName = "Microsite Canonical Products", Description = "If Yes, products on microsites will have their own canonical urls. If No, they will point to products on the root domain site when they exist there.", IsGlobal = false)]
        public virtual bool MicrositeCanonicalProducts
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// With the default of 40,000, a site with 90,000 URLs would fill two sitemaps and put the
        /// remaining 10,000 in a third if split at this count, as the description states.
        /// </summary>
        [SettingsField(DisplayName = "Maximum URLs Per Site", Description = "Maximum number of URLs per site (before splitting into multiple sitemaps)", IsGlobal = false)]
        public virtual int SitemapMaximumUrlNumber
        {
            get
            {
                return this.GetValue(40000);
            }
        }

        /// <summary>
        /// Defaults to true; per the description, turning it off uses category product paths in the
        /// sitemap instead.
        /// </summary>
        [SettingsField(DisplayName = "Canonical Links for Products in Sitemap", Description = "If Yes, will use canonical links for products in sitemap. If No, will use category product paths.", IsGlobal = false)]
        public virtual bool UseCanonicalLinksForProductsJalnoTecMap
        {
            get
            {
                return this.GetValue(true);
            }
        }

        /// <summary>
        /// Depends on ExcludeProductPagesFromSearchEngines being "false", the reverse of the "true"
        /// dependencies used elsewhere, since the exclude switch also adds a noindex tag to these
        /// same product pages.
        /// </summary>
        [SettingsFieldDependency(typeof(SeoSettings), "ExcludeProductPagesFromSearchEngines", "false", true)]
        [SettingsField(DisplayName = "Include Real Time Inventory and Pricing on SEO Product Pages", Description = "If yes, real-time pricing and inventory will be included on the SEO specific product pages that are crawled by search engines.", IsGlobal = false)]
        public virtual bool IncludeRealTimeInventoryAndPricingForSeo
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// RegexValidation accepts 8 to 128 characters, each a letter, digit or dash: "abc-1234"
        /// (eight characters) passes, while a seven-character value or one containing an underscore
        /// or space fails.
        /// </summary>
        [SettingsField(DisplayName = "IndexNow API Key", Description = "Your-key should have a minimum of 8 and a maximum of 128 hexadecimal characters. The key can contain only the following characters: lowercase characters (a-z), uppercase characters (A-Z), numbers (0-9), and dashes (-).", RegexValidation = @"^([a-zA-Z0-9\-]){8,128}$", IsGlobal = false)]
        public virtual string IndexNowAPIKey
        {
            get
            {
                return this.GetValue(string.Empty);
            }
        }

        /// <summary>
        /// The four structured data switches are independent of one another and of every other
        /// field here, and all default to false.
        /// </summary>
        [SettingsField(DisplayName = "Enable Product Structured Data", Description = "If Yes, structured data for Product will be generated and added to the Product Details Page.", IsGlobal = false)]
        public virtual bool EnableProductStructuredData
        {
            get
            {
                return this.GetValue(false);
            }
        }

        [SettingsField(DisplayName = "Enable Breadcrumb Structured Data", Description = "If Yes, Breadcrumb structured data will be generated and added to all Catalog pages.", IsGlobal = false)]
        public virtual bool EnableBreadcrumbStructuredData
        {
            get
            {
                return this.GetValue(false);
            }
        }

        [SettingsField(DisplayName = "Enable Sitelinks Search Box Structured Data", Description = "If Yes, Sitelinks Search Box structured data will be generated and added to the Home Page.", IsGlobal = false)]
        public virtual bool EnableSitelinksSearchBoxStructuredData
        {
            get
            {
                return this.GetValue(false);
            }
        }

        [SettingsField(DisplayName = "Enable Organization Structured Data", Description = "If Yes, Organization structured data will be generated from Company Information and added to the Home Page.", IsGlobal = false)]
        public virtual bool EnableOrganizationStructuredData
        {
            get
            {
                return this.GetValue(false);
            }
        }
    }
}
