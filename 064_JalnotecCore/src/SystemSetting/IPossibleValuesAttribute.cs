/*
 * Declares a source of possible setting values as a collection of DTOs.
 */
using System.Collections.Generic;

namespace Jalnotec.Core.SystemSetting
{
    public interface IPossibleValuesAttribute
    {
        ICollection<SystemSettingPossibleValueDto> GetOptions();
    }
}
