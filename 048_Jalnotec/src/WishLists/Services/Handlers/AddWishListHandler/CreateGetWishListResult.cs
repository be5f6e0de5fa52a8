/*
 * Turns the wish list chosen by the earlier add-list handlers into the response model by passing
 * result.WishList to the wish list pipeline's CreateGetWishListResult. A failed pipeline result
 * stops the chain and carries its sub code and message into the error. Success stores
 * GetWishListResult and passes control on.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListHandler
{
    [DependencyName("CreateGetWishListResult")]
    public sealed class CreateGetWishListResult : HandlerBase<AddWishListParameter, AddWishListResult>
    {
        private readonly IWishListPipeline wishListPipeline;

        public CreateGetWishListResult(IWishListPipeline wishListPipeline)
        {
            this.wishListPipeline = wishListPipeline;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override AddWishListResult Execute(IUnitOfWork unitOfWork, AddWishListParameter parameter, AddWishListResult result)
        {
            var pipeResult = this.wishListPipeline.CreateGetWishListResult(
                new CreateGetWishListResultParameter(result.WishList));

            // Any code other than Success is treated as failure, so the next handler is not called
            // with a half-built result.
            if (pipeResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<AddWishListResult>(result, pipeResult.SubCode, pipeResult.Message);
            }

            result.GetWishListResult = pipeResult.GetWishListResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
