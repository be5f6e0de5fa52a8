/*
 * Deletes the cart's custom properties and then the cart itself through the unit of work's
 * repositories, unless the cart's Id or status excludes it. Its Order of 800 is above the 750 of
 * RemoveCartLines, which passes each line to the pipeline's RemoveCartLine.
 */
namespace Jalnotec.Cart.Services.Handlers.RemoveCartHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(RemoveCart))]
    public sealed class RemoveCart : HandlerBase<RemoveCartParameter, RemoveCartResult>
    {
        public override int Order => 800;

        public override RemoveCartResult Execute(IUnitOfWork unitOfWork, RemoveCartParameter parameter, RemoveCartResult result)
        {
            var cart = result.GetCartResult.Cart;
            // A cart with an empty Id, or with status Void or PunchOut, is not deleted, and the
            // chain still continues normally.
            if (cart.Id == Guid.Empty || cart.Status == "Void" || cart.Status == "PunchOut")
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customPropertyRepository = unitOfWork.GetRepository<CustomProperty>();
            // The loop walks a copy of CustomProperties, so deletes that alter the cart's own
            // collection do not disturb enumeration.
            foreach (var customProperty in result.GetCartResult.Cart.CustomProperties.ToList())
            {
                customPropertyRepository.Delete(customProperty);
            }

            unitOfWork.GetRepository<CustomerOrder>().Delete(result.GetCartResult.Cart);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
