/*
 * Declares the Catalog group's "General" settings as read-only properties. Each property pairs a
 * SettingsField attribute, which gives the label, order and any bounds, with a getter that reads
 * the stored value through GetValue under a key equal to the property name. GetProductsApiPageSize
 * is the only member with logic: it clamps a caller's requested page size against
 * ProductsApiPageSizeMaximum. The class holds no state of its own, so every read goes back to
 * GetValue.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "General", Description = "", SortOrder = 0)]
    public class CatalogGeneralSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Large Default Product Image", Description = "The image to be used when a large image is not found.", SortOrder = 0, IsGlobal = false, ControlType = SystemSettingControlType.ImagePicker)]
        public virtual string NotFoundLargeImagePath { get { return this.GetValue("/UserFiles/Images/Products/LG_NotFound.jpg", "NotFoundLargeImagePath"); } }

        [SettingsField(DisplayName = "Medium Default Product Image", Description = "The image to be used when a medium image is not found.", SortOrder = 1, IsGlobal = false, ControlType = SystemSettingControlType.ImagePicker)]
        public virtual string NotFoundMediumImagePath { get { return this.GetValue("/UserFiles/Images/Products/MD_NotFound.jpg", "NotFoundMediumImagePath"); } }

        [SettingsField(DisplayName = "Small Default Product Image", Description = "The image to be used when a small image is not found.", SortOrder = 2, IsGlobal = false, ControlType = SystemSettingControlType.ImagePicker)]
        public virtual string NotFoundSmallImagePath { get { return this.GetValue("/UserFiles/Images/Products/SM_NotFound.jpg", "NotFoundSmallImagePath"); } }

        /// <summary>
        /// The attribute bounds this value to the range 1 through 3, and 2 is the value handed to
        /// GetValue.
        /// </summary>
        [SettingsField(DisplayName = "Category Menu Depth", Description = "The depth of sub-categories that can be accessed within the header menu. Maximum value is 3 - if there are categories with more than 2 sub categories deep these will not be accessible from the header menu.", IsGlobal = false, SortOrder = 3, MinValue = 1, MaxValue = 3)]
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.Hide, null)]
        public virtual int CategoryMenuDepth { get { return this.GetValue(2, "CategoryMenuDepth"); } }

        /// <summary>
        /// Only a MaxValue of 100 is declared here, with no MinValue. The field is tied through
        /// SettingsFieldDependency to SearchGeneralSettings.SearchProviderName, with the
        /// pipe-separated values Elasticsearch and Elasticsearch v7 and the flag true.
        /// </summary>
        [SettingsField(DisplayName = "Price Sort Maximum", Description = "If search returns fewer products than this value, users can sort results by price. If search returns a greater number of products than this value, price sorting does not appear in the sort drop-down list for products. Choose the smallest value possible, because the larger the value, the greater the impact on site performance.", SortOrder = 4, MaxValue = 100)]
        [SettingsFieldDependency(typeof(Jalnotec.Core.SystemSetting.Groups.Search.SearchGeneralSettings), "SearchProviderName", "Elasticsearch|Elasticsearch v7", true)]
        public virtual int PriceSortMaximum { get { return this.GetValue(25, "PriceSortMaximum"); } }

        /// <summary>
        /// RunOptionalCreators carries the string "true", which is written the same way as the bool
        /// values in the dependency attributes. This is the only field in the group marked
        /// AllowedWithoutPermissions.
        /// </summary>
        [SettingsField(DisplayName = "Enable Brands", Description = "If Yes, brand functionality will be enabled - pages for brands will be exposed within the Admin Console to support brand pages and functionality on your storefront.", IsGlobal = false, SortOrder = 5, AllowedWithoutPermissions = true)]
        [RunOptionalCreators(ValueForExecution = "true")]
        public virtual bool EnableBrands { get { return this.GetValue(false, "EnableBrands"); } }

        /// <summary>
        /// The choices come from the ImageProvider enum through PossibleValuesForEnum, and
        /// ImageProvider.None is the value handed to GetValue.
        /// </summary>
        [SettingsField(DisplayName = "360 Image Provider", Description = "Determines the provider of 360 images for your site. Selecting a provider exposes the ability to add a 360 degree image URL to a product record in the Admin Console.", IsGlobal = false, SortOrder = 6)]
        [PossibleValuesForEnum(typeof(ImageProvider))]
        public virtual ImageProvider ImageProvider { get { return this.GetValue(ImageProvider.None, "ImageProvider"); } }        

        /// <summary>
        /// Limited to the range 1 through 1000 and restricted to the BRARETIA_System and
        /// BRARETIA_Implementer roles. GetProductsApiPageSize reads this ceiling.
        /// </summary>
        [SettingsField(DisplayName = "Products API Max Page Size", Description = "This setting will limit the max page size returnable from the Products API. The Maximum value for this setting is 1000.", MinValue = 1, SortOrder = 7, MaxValue = 1000, IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int ProductsApiPageSizeMaximum
        {
            get { return this.GetValue(64, "ProductsApiPageSizeMaximum"); }
        }

        /// <summary>
        /// Returns the requested size unchanged when it is null or within the ceiling, and returns
        /// the ceiling otherwise. With a maximum of 64: null gives null, 50 gives 50, 64 gives 64
        /// and 200 gives 64. Zero and negative requests pass through untouched because only the
        /// upper bound is checked.
        /// </summary>
        public int? GetProductsApiPageSize(int? pageSize)
        {
            // The ceiling property is read here and again on the clamp path, so a clamped call
            // goes through GetValue twice.
            if (!pageSize.HasValue || pageSize.Value <= this.ProductsApiPageSizeMaximum)
            {
                return pageSize;
            }

            return this.ProductsApiPageSizeMaximum;
        }
    }
}
