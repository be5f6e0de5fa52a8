/*
 * Lists the three user retention choices offered for the UserRetentionStrategy setting, as an
 * attribute placed on that field.
 */
namespace Jalnotec.Account.SystemSettings
{
    using System;
    using Jalnotec.Core.SystemSetting;
using System.Collections.Generic;

    public class PossibleUserRetentionStrategyValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            return new List<SystemSettingPossibleValueDto>
            {
                new SystemSettingPossibleValueDto { Name = "Not Applicable", Value = null},
                new SystemSettingPossibleValueDto { Name = "Remember Me", Value = "RememberMe" },
                new SystemSettingPossibleValueDto { Name = "Keep Me Signed In", Value = "KeepMeSignedIn" }
            };
        }
    }
}
