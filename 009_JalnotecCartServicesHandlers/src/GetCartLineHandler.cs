/*
 * Fetches a single cart line. It runs the GetCart handler for the requested cart, so all of its
 * access rules apply, then finds the line with the requested id among that cart's lines. Product
 * data for the line is loaded through the cart helper, and the helper then builds the final
 * result, which is passed to the next handler. Failures from GetCart or the product lookup are
 * copied onto this result.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Handlers.Helpers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using System.Linq;

    [DependencyName("GetCartLineHandler")]
    public class GetCartLineHandler : HandlerBase<GetCartLineParameter, GetCartLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly Lazy<ICartHelper> CartHelper;

        public GetCartLineHandler(IHandlerFactory handlerFactory, Lazy<ICartHelper> cartHelper)
        {
            this.HandlerFactory = handlerFactory;
            this.CartHelper = cartHelper;
        }

        public override int Order => 500;

        public override GetCartLineResult Execute(IUnitOfWork unitOfWork, GetCartLineParameter parameter, GetCartLineResult result)
        {
            // A null CartId makes GetCart resolve the session's current cart.
            var getCartResult = this.HandlerFactory.GetHandler<IHandler<GetCartParameter, GetCartResult>>().Execute(unitOfWork, new GetCartParameter
            {
                CartId = parameter.CartId
            }, new GetCartResult());

            // The GetCart outcome is stored before its status is checked, so it is present even on
            // failure.
            result.GetCartResult = getCartResult;
            if (getCartResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            // Only lines already on the resolved cart are searched; a line id from another cart
            // yields not-found.
            var orderLines = getCartResult.Cart.OrderLines.Where(l => l.Id.Equals(parameter.CartLineId)).ToList();
            if (!orderLines.Any())
            {
                return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Cart_OrderLineNotFound);
            }

            var getProductDtoCollectionResult = this.CartHelper.Value.GetProductDtoCollection(orderLines);
            if (getProductDtoCollectionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getProductDtoCollectionResult.SubCode, getProductDtoCollectionResult.Message);
            }

            // The first matching line is paired with the first product DTO the helper returned.
            var orderLine = orderLines.First();
            var productDto = getProductDtoCollectionResult.ProductDtos.First();
            // The helper builds a new result object, which also receives the cart's full line
            // collection.
            result = this.CartHelper.Value.CreateGetCartLineResult(orderLine, productDto, getCartResult.Cart.OrderLines);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
