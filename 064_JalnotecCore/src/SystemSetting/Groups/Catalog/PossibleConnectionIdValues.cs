/*
 * Supplies the option list for a setting that holds an integration connection id. It queries
 * IntegrationConnection rows whose TypeName is one of five connection types and projects each to a
 * name/value pair, with the id written as a string. It then puts a "None" entry with a null value
 * at the front. The unit of work is resolved through the static DependencyLocator each time
 * GetOptions runs.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.Enums;

    public class PossibleConnectionIdValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            // The enum members are compared through ToString because TypeName is a string
            // property. ToList runs the query at once, so the options reflect the table at the
            // moment of the call.
            var result = unitOfWork.GetRepository<IntegrationConnection>().GetTable()
                .Where(o => o.TypeName == IntegrationConnectionType.Catalog.ToString()
                    || o.TypeName == IntegrationConnectionType.TaxService.ToString()
                    || o.TypeName == IntegrationConnectionType.Inventory.ToString()
                    || o.TypeName == IntegrationConnectionType.Pricing.ToString()
                    || o.TypeName == IntegrationConnectionType.ProductLine.ToString())
                .Select(x => new SystemSettingPossibleValueDto
                {
                    Name = x.Name,
                    Value = x.Id.ToString()
                }).ToList();

            var defaultOption = new SystemSettingPossibleValueDto
            {
                Name = "None",
                Value = null
            };

            // Inserting at index 0 keeps None first whatever the query returns; with no matching
            // rows the list holds None alone.
            result.Insert(0, defaultOption);

            return result;
        }
    }
}
