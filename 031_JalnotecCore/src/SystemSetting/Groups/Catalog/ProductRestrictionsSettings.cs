/*
 * Defines the catalog product restriction settings: how products assigned to a customer record
 * filter what users see, and whether restriction groups manage product permissions.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
	[SettingsGroup(PrimaryGroupName = "Catalog",
		Label = "Product Restrictions", 
		Description = "", 
		SortOrder = 5)]
	public class ProductRestrictionsSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Ignore is the value passed here, which per the description switches off all customer
		/// product rules. The choices are limited to CustomerProductsIncludeType members, and the
		/// field is limited to the two listed roles.
		/// </summary>
		[SettingsField(
			DisplayName = "Customer Products Include",
			Description = "If True, the website will only show the products that are assigned to the user's customer record. If False, the website will not show any products that are assigned to the user's customer record. If Ignore, ignore all customer product rules. All items assigned to categories will show up on the site.",
			IsGlobal = false, SortOrder = 0)]
		[PossibleValuesForEnum(typeof(CustomerProductsIncludeType))]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[]{"BRARETIA_System", "BRARETIA_Implementer"})]
		public virtual CustomerProductsIncludeType CustomerProductsInclude => GetValue(CustomerProductsIncludeType.Ignore);

	    /// <summary>
	    /// Unlike CustomerProductsInclude above, this field has no role restriction.
	    /// </summary>
	    [SettingsField(
			DisplayName = "Restrictions By Item",
			Description = "If Yes, you will be able to manage product permissions using restriction groups.",
			IsGlobal = false,
			SortOrder = 1)]
        public virtual bool RestrictionsByItem => GetValue(true);
	}
}
