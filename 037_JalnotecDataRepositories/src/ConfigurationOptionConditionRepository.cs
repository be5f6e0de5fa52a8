/*
 * Attaches a condition to a configuration option by loading the option with its conditions
 * expanded, skipping a condition whose Id is already present, linking both sides of the
 * relationship and then inserting it.
 */
using System;
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Data.Repositories
{
    public class ConfigurationOptionConditionRepository : Repository<ConfigurationOptionCondition>
    {
        public virtual void AddConfigurationOptionCondition(Guid configurationOptionId, ConfigurationOptionCondition value)
        {
            if (value == null)
            {
                return;
            }

            var configurationOption =
                DataProvider.LinqQuery<ConfigurationOption>().Expand(o => o.ConfigurationOptionConditions)
                    .FirstOrDefault(o => o.Id == configurationOptionId);

            // The == true comparison turns a null option into false, so a missing option falls
            // through instead of returning.
            if (configurationOption?.ConfigurationOptionConditions.Any(c => c.Id == value.Id) == true)
            {
                return;
            }

            if (configurationOption != null)
            {
                value.ConfigurationOptionId = configurationOption.Id;
                value.ConfigurationOption = configurationOption;
                configurationOption.ConfigurationOptionConditions.Add(value);
            }

            // Insert depends only on the passed id being non-empty.
            if (configurationOptionId != Guid.Empty)
            {
                Insert(value);
            }
        }

    }
}
