/*
 * Bundles primary groups and setting groups returned together, with a placeholder string for
 * autocomplete.
 */
using System.Collections.Generic;

namespace Jalnotec.Admin.SystemSettings
{
    public class SystemSettingGroupsResult
    {
        public ICollection<SystemSettingPrimaryGroupDto> PrimaryGroups { get; set; }

        public ICollection<SystemSettingGroupDto> SettingGroups { get; set; }

        public string AutocompletePlaceholder { get; set; }
    }
}
