/*
 * Copies custom property values from the customer order onto the history header, at order 300 once
 * the header exists. Only names that both entities define as custom properties with the same
 * property type are copied. The allowed set is rebuilt from the entity definitions on every
 * Execute and is not cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Common;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistory
{
    public sealed class PopulateCustomProperties : IPipe<CreateOrderHistoryParameter, CreateOrderHistoryResult>
    {
        private readonly IEntityDefinitionProvider _entityDefinitionProvider;

        public PopulateCustomProperties(IEntityDefinitionProvider entityDefinitionProvider)
        {
            _entityDefinitionProvider = entityDefinitionProvider;
        }

        public int Order => 300;

        public CreateOrderHistoryResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryParameter parameter, CreateOrderHistoryResult result)
        {
            var customPropertiesToCopy = this.GetCustomPropertiesToCopy();

            // The set uses a case-insensitive comparer, so an order property named "Color" matches
            // a history definition named "color". Order properties with no matching definition are
            // skipped silently.
            foreach (var customProperty in parameter.CustomerOrder.CustomProperties.Where(o => customPropertiesToCopy.Contains(o.Name)))
            {
                // Copies the value as is, so a matching name with the same PropertyType needs no
                // conversion.
                result.OrderHistory.SetProperty(customProperty.Name, customProperty.Value);
            }

            return result;
        }

        private HashSet<string> GetCustomPropertiesToCopy()
        {
            var customerOrderPropertyDefinitions = _entityDefinitionProvider.GetByName("CustomerOrder").Properties.Where(o => o.IsCustomProperty).ToList();
            var orderHistoryPropertyDefinitions = _entityDefinitionProvider.GetByName("OrderHistory").Properties.Where(o => o.IsCustomProperty).ToList();
            // A CustomerOrder property qualifies only if OrderHistory defines a custom property
            // with the same name, ignoring case, and the same PropertyType. For example, "Notes"
            // as a string on both qualifies, while "Notes" typed as a number on one side is left
            // out. Names that differ only in case collapse to one entry in the set.
            return customerOrderPropertyDefinitions
              .Where(o => orderHistoryPropertyDefinitions.Any(
                    p => p.Name.Equals(o.Name, StringComparison.OrdinalIgnoreCase) && p.PropertyType == o.PropertyType))
              .Select(o => o.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
        }
    }
}
