/*
 * Copies custom property values from the order line onto the history line, at order 500 after the
 * line is created at 200. Only names that both entities define as custom properties with the same
 * property type are copied. The allowed set is rebuilt from the entity definitions on every
 * Execute, once per order line, with no caching.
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

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine
{
    public sealed class PopulateCustomProperties : IPipe<CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult>
    {
        private readonly IEntityDefinitionProvider _entityDefinitionProvider;

        public PopulateCustomProperties(IEntityDefinitionProvider entityDefinitionProvider)
        {
            _entityDefinitionProvider = entityDefinitionProvider;
        }

        public int Order => 500;

        public CreateOrderHistoryLineResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryLineParameter parameter, CreateOrderHistoryLineResult result)
        {
            var customPropertiesToCopy = this.GetCustomPropertiesToCopy();

            // The set's comparer ignores case, so an order line property named "Color" matches a
            // history line definition named "color". Unmatched properties are skipped without
            // error.
            foreach (var customProperty in parameter.OrderLine.CustomProperties.Where(o => customPropertiesToCopy.Contains(o.Name)))
            {
                // The value is copied unchanged, because the names must match and the property
                // types must agree.
                result.OrderHistoryLine.SetProperty(customProperty.Name, customProperty.Value);
            }

            return result;
        }

        private HashSet<string> GetCustomPropertiesToCopy()
        {
            var orderLinePropertyDefinitions = _entityDefinitionProvider.GetByName("OrderLine").Properties.Where(o => o.IsCustomProperty).ToList();
            var orderHistoryLinePropertyDefinitions = _entityDefinitionProvider.GetByName("OrderHistoryLine").Properties.Where(o => o.IsCustomProperty).ToList();
            // An OrderLine property qualifies only if OrderHistoryLine defines a custom property
            // with the same name, ignoring case, and the same PropertyType. For example, "Finish"
            // as a string on both qualifies, while a type mismatch excludes it. Names that differ
            // only in case collapse to a single entry.
            return orderLinePropertyDefinitions
              .Where(o => orderHistoryLinePropertyDefinitions.Any(p => p.Name.Equals(o.Name, StringComparison.OrdinalIgnoreCase) && p.PropertyType == o.PropertyType))
              .Select(o => o.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
        }
    }
}
