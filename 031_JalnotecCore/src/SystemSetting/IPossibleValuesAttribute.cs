/*
 * Supplies the option list of possible values for a system setting.
 */
using System.Collections.Generic;
using Jalnotec.Core.ApplicationDictionary.SystemSettings;

namespace Jalnotec.Core.SystemSetting
{
    public interface IPossibleValuesAttribute
    {
        ICollection<SystemSettingPossibleValueDto> GetOptions();
    }
}
