/*
 * Declares a general site-configuration group with one integer, DefaultPageSize. The field has no
 * DisplayName and returns 8 items per page when nothing is stored.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "General", Description = "", SortOrder = 0)]
    public class StorefrontApiSettings : BaseSettingsGroup
    {
        [SettingsField(
            Description = "Number of items that display per page by default.",
            IsGlobal = false,
            SortOrder = 3
        )]
        public virtual int DefaultPageSize
        {
            get { return GetValue<int>(8, "DefaultPageSize"); }
        }
    }
}
