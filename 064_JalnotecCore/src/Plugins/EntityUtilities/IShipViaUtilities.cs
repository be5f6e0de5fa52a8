/*
 * Declares a single calculation that turns a ShipVia and a decimal amount into another decimal.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IShipViaUtilities : IDependency
    {
        decimal GetAmount(ShipVia shipVia, decimal amount);
    }
}
