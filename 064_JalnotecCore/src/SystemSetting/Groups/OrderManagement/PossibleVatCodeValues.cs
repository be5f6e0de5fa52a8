/*
 * Builds the options for a VAT code picker from every VatCode row, sorted by name, with a
 * placeholder first.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;

    public class PossibleVatCodeValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Resolves a unit of work and the VatCode repository through the service locator on
            // every call.
            var repository = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<VatCode>();
            // Sorting is done in the query by Name. Name is also the stored value, so a chosen
            // code is identified by its name.
            var result = repository.GetTable().OrderBy(o => o.Name).Select(o => new SystemSettingPossibleValueDto
                {
                    Name = o.Name,
                    Value = o.Name
                })
                .ToList();
            // The placeholder with a null Value is inserted after sorting, so it stays first
            // whatever the code names are.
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
