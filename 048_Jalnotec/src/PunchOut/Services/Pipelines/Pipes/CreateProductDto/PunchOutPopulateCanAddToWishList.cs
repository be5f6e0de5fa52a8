/*
 * Turns off the wish-list option on each product DTO built while a punch-out session exists.
 * Execute fetches the session through the punch-out pipeline and returns an error result if that
 * lookup fails. Otherwise a non-null session clears ProductDto.CanAddToWishlist and a null one
 * leaves the DTO as it was.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PunchOutPopulateCanAddToWishList : IPipe<CreateProductDtoParameter, CreateProductDtoResult>, IMultiInstanceDependency
    {
        private IPunchOutPipeline punchOutPipeline;

        public PunchOutPopulateCanAddToWishList(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public int Order
        {
            get
            {
                return 750;
            }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            var punchOutResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (punchOutResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateProductDtoResult>(result, SubCode.CatalogToolException, punchOutResult.Message);
            }

            // Unlike the cart pipe, the session is not checked any further: its presence alone
            // disables the wish list.
            if (punchOutResult.PunchOutSession != null)
            {
                result.ProductDto.CanAddToWishlist = false;
            }

            return result;
        }
    }
}
