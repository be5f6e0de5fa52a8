/*
 * Declares a site configuration settings group holding a single value, the default page size.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "General", Description = "", SortOrder = 0)]
    public class StorefrontApiSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Accepts 1 to 64, default 8.
        /// </summary>
        [SettingsField(Description = @"Number of items that display per page by default.", IsGlobal = false, SortOrder = 3, MinValue = 1, MaxValue = 64)]
        public virtual int DefaultPageSize
        {
            get
            {
                return this.GetValue(8);
            }
        }
    }
}
