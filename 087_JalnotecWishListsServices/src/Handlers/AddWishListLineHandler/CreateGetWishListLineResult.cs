/*
 * Turns the line added or updated by AddWishListLine into a GetWishListLineResult by running the
 * shared wish list pipeline over a one-element list.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Pipelines.Results;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineHandler
{
    [DependencyName("CreateGetWishListLineResult")]
    public sealed class CreateGetWishListLineResult : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
    {
        private IWishListPipeline wishListPipeline;

        public CreateGetWishListLineResult(IWishListPipeline wishListPipeline) => this.wishListPipeline = wishListPipeline;

        /// <summary>
        /// Order 800 is above AddWishListLine's 700, and this handler reads the WishListLine that
        /// AddWishListLine sets.
        /// </summary>
        public override int Order => 800;

        public override AddWishListLineResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineParameter parameter,
          AddWishListLineResult result)
        {
            // The pipeline works on line collections, so the single line is wrapped in a list and
            // only the first result is kept.
            CreateGetWishListLineResultsResult resultsResult = this.wishListPipeline.CreateGetWishListLineResults(new CreateGetWishListLineResultsParameter(new List<WishListProduct>()
            {
                result.WishListLine
            }));
            // A pipeline failure stops the chain with the pipeline's sub code and message.
            if (resultsResult.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
                return this.CreateErrorServiceResult<AddWishListLineResult>(result, resultsResult.SubCode, resultsResult.Message);
            // If the pipeline returns no results, GetWishListLineResult is set to null and the
            // chain still continues.
            result.GetWishListLineResult = resultsResult.GetWishListLineResults.FirstOrDefault<GetWishListLineResult>();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
