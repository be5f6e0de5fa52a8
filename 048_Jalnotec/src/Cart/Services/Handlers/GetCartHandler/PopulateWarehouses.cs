/*
 * Adds the warehouse list to the cart result when the caller sets GetWarehouses; otherwise the
 * result passes through unchanged.
 */
using System.Linq;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    [DependencyName("PopulateWarehouses")]
    public sealed class PopulateWarehouses : HandlerBase<Parameters.GetCartParameter, GetCartResult>
    {
        public override int Order => 2900;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, Parameters.GetCartParameter parameter, GetCartResult result)
        {
            if (!parameter.GetWarehouses)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Every cached warehouse is included, with no filtering by cart or website. Only the
            // listed fields are copied into a new WarehouseDto per warehouse. An empty cache gives
            // an empty list rather than null.
            result.Warehouses = unitOfWork.GetTypedRepository<IWarehouseRepository>().GetCachedWarehouses().Select(
                o => new Dtos.WarehouseDto
                {
                    Id = o.Id,
                    Address1 = o.Address1,
                    Address2 = o.Address2,
                    City = o.City,
                    CountryId = o.CountryId,
                    Description = o.Description,
                    IsDefault = o.IsDefault,
                    Name = o.Name,
                    Phone = o.Phone,
                    PostalCode = o.PostalCode,
                    ShipSite = o.ShipSite,
                    State = o.State
                }).ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
