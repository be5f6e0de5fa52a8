/*
 * Bundles primary groups and setting groups; setting groups name their primary group through
 * PrimaryGroupName.
 */
namespace Jalnotec.Core.ApplicationDictionary.SystemSettings
{
    using System.Collections.Generic;

    public class SystemSettingGroupsResult
    {
        public ICollection<SystemSettingPrimaryGroupDto> PrimaryGroups { get; set; }

        public ICollection<SystemSettingGroupDto> SettingGroups { get; set; }
    }
}
