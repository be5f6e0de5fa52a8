/*
 * Declares how a ShipVia turns one decimal amount into another.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IShipViaUtilities : IDependency
    {
        decimal GetAmount(ShipVia shipVia, decimal amount);
    }
}
