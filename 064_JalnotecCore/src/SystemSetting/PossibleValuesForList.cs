/*
 * Option source for list settings: each string in ArrayOptions becomes an option whose name and
 * value are both that string; the default empty array yields no options.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Core.SystemSetting
{
    public class PossibleValuesForList : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            return this.ArrayOptions.Select(
                    o => new SystemSettingPossibleValueDto()
                    {
                        Name = o,
                        Value = o,
                    })
                .ToList();
        }

        public string[] ArrayOptions { get; set; } = { };
    }
}
