/*
 * Declares a provider that takes a product, an order line unit of measure and an ordered quantity,
 * and returns the quantity after rounding rules are applied.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IRoundingRulesProvider : IDependency
    {
        decimal ApplyRoundingRules(Product product, string orderLineUnitOfMeasure, decimal qtyOrdered);
    }
}
