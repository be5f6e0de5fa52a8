/*
 * Declares four catalog URL segment settings, for the catalog, canonical product, search and brand
 * paths. Each is read through GetValue with a built-in value, and all four share one validation
 * pattern and a SortOrder of 0.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using System.Diagnostics.CodeAnalysis;

namespace Jalnotec.Catalog.SystemSettings
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "URL Mapping", Description = "", SortOrder = 7)]
    public class CatalogUrlSettings: BaseSettingsGroup
    {
        /// <summary>
        /// The pattern's ^[^/] accepts any single character except a forward slash. So "/Catalog"
        /// is rejected, while "Catalog/Parts" passes: C meets [^/], and every later character is a
        /// letter or slash from the repeated group. Only the characters after the first are
        /// limited, to letters, digits, periods, hyphens, underscores, slashes and parentheses.
        /// </summary>
        [SettingsField(DisplayName = "Catalog Root Path", Description = "The first segment used in catalog page urls. May be blank. May not start with a forward slash. Can be overridden for specific languages within the translation dictionary by changing the translation value for the 'Catalog_UrlRoot' keyword in the appropriate language.", RegexValidation = @"^[^/](\.|[a-zA-Z0-9-_\-/\(\)])*$", SortOrder = 0)]
        public virtual string CatalogRootPath => GetValue("Catalog");

        [SettingsField(DisplayName = "Product Canonical Root Path", Description = "The first segment used in canonical product urls. May be blank. May not start with a forward slash. Can be overridden for specific languages within the translation dictionary by changing the translation value for the 'Product_UrlRoot' keyword in the appropriate language.", RegexValidation = @"^[^/](\.|[a-zA-Z0-9-_\-/\(\)])*$", SortOrder = 0)]
        public virtual string ProductRootPath => GetValue("Product");

        [SettingsField(DisplayName = "Product Search Path", Description = "The url used by the search page. May not be blank. May not start with a forward slash. Can be overridden for specific languages within the translation dictionary by changing the translation value for the 'Product_SearchPath' keyword in the appropriate language.", RegexValidation = @"^[^/](\.|[a-zA-Z0-9-_\-/\(\)])*$", SortOrder = 0)]
        public virtual string ProductSearchPath => GetValue("Search");

        /// <summary>
        /// Uses the same pattern as the three fields above, so the same first-character rule
        /// applies to the brand segment.
        /// </summary>
        [SettingsField(DisplayName = "Brand Root Path", Description = "The first segment used in brand page urls. May not be blank. May not start with a forward slash. Can be overridden for specific languages within the translation dictionary by changing the translation value for the 'Brand_UrlRoot' keyword in the appropriate language.", RegexValidation = @"^[^/](\.|[a-zA-Z0-9-_\-/\(\)])*$", SortOrder = 0)]
        public virtual string BrandRootPath => GetValue("Brands");
    }
}
