/*
 * Declares the requisitions settings group, holding a single per-site switch that defaults to off.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Requisitions", Description = "", SortOrder = 17)]
    public class RequisitionsSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Allow Requisitions", Description = "If Yes, the requisitions feature will be enabled.", IsGlobal = false)]
        public virtual bool Enabled => GetValue(false, nameof(Enabled));
    }
}
