/*
 * Catalog settings group with a single flag, RestrictionsByItem, read through GetValue with the
 * literal true. The flag decides whether product permissions are managed through restriction
 * groups.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "Product Restrictions", Description = "", SortOrder = 6)]
    public class ProductRestrictionsSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Restrictions By Item", Description = "If Yes, you will be able to manage product permissions using restriction groups.", IsGlobal = false, SortOrder = 1)]
        public virtual bool RestrictionsByItem
        {
            get { return this.GetValue(true, "RestrictionsByItem"); }
        }
    }
}
