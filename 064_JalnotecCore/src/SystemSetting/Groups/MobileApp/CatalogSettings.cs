/*
 * Exposes the mobile app catalog options as read-only properties. Each getter hands a typed value
 * and a literal key to the inherited GetValue, and the attributes carry only metadata. Because the
 * keys are string literals, renaming a property leaves its stored key unchanged.
 */
namespace Jalnotec.Core.SystemSetting.Groups.MobileApp
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting;

    [SettingsGroup(PrimaryGroupName = "MobileApp", Label = "Catalog", Description = "", SortOrder = 0)]
    public class CatalogSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Guid.Empty is the value passed with the key, so callers should be ready to receive it
        /// instead of a real category id.
        /// </summary>
        [SettingsField(DisplayName = "Starting Category for Browsing", Description = "Users on the mobile app when browsing categories will first see the child categories of the selected category.", IsGlobal = false, WebsiteSpecificOnly = true, ControlType = SystemSettingControlType.CategorySelector, SortOrder = 0)]
        public virtual Guid StartingCategoryForBrowsing => this.GetValue(Guid.Empty, "StartingCategoryForBrowsing");

        /// <summary>
        /// Off by default, and only the BRARETIA_System role may change it.
        /// </summary>
        [SettingsField(DisplayName = "Add to Cart in Product List", Description = "Enables the ability to add a product to cart within the product list UI.", IsGlobal = false, SortOrder = 1)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System" })]
        public virtual bool AddToCartInProductList => this.GetValue(false, "AddToCartInProductList");
    }
}
