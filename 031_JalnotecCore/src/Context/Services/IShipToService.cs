/*
 * Declares a get and set pair for the ship-to Customer entity, each driven by its own parameter
 * object.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Context.Services
{
    public interface IShipToService : IDependency
    {
        Customer GetShipTo(GetShipToParameter parameter);

        void SetShipTo(SetShipToParameter parameter);
    }
}
