/*
 * Lists the machine's system time zones as options, with the display name as Name and the time
 * zone Id as the stored Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PossibleValuesForTimeZone : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            return TimeZoneInfo.GetSystemTimeZones().Select(o => new SystemSettingPossibleValueDto(o.DisplayName, o.Id)).ToArray();
        }
    }
}
