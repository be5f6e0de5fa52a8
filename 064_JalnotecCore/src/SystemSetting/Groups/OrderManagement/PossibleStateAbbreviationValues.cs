/*
 * Builds the options for a state picker from active State rows, with a placeholder first.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Dtos;

    public class PossibleStateAbbreviationValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Resolves a unit of work and the State repository through the service locator on
            // every call.
            var repository = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Jalnotec.Data.Entities.State>();
            // Only active states are kept, in the order the query returns them. A row with
            // abbreviation TX and name Texas becomes the label "TX - Texas" with value "TX".
            var result = repository.GetTable().Where(x => x.IsActive).Select(x => new SystemSettingPossibleValueDto { Name = x.Abbreviation + " - " + x.Name, Value = x.Abbreviation }).ToList();
            // The placeholder at index 0 has a null Value and is added even when no states are
            // active.
            result.Insert(
                0,
                new SystemSettingPossibleValueDto
                    {
                        Name = "Please select",
                        Value = null
                    });

            return result;
        }
    }
}
