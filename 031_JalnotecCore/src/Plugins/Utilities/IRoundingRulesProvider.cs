/*
 * Rounds an ordered quantity by a product's rules for a unit of measure.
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
