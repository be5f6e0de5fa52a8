/*
 * Blocks wish-list additions on product DTOs whenever a punch-out session exists. Unlike the
 * add-to-cart pipe, it does not check whether the order can be modified: any session at all sets
 * CanAddToWishlist to false. With no session, the DTO is left unchanged. A failed session lookup
 * returns an error result.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateProductDto
{
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;

    public sealed class PunchOutPopulateCanAddToWishList : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public PunchOutPopulateCanAddToWishList(IPunchOutPipeline punchOutPipeline) => this.punchOutPipeline = punchOutPipeline;

        public int Order { get; } = 750;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            var punchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (punchOutSessionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, punchOutSessionResult.Message);
            }

            // The flag is only ever cleared here. A DTO built without a session keeps whatever
            // value earlier pipes gave it.
            if (punchOutSessionResult.PunchOutSession != null)
            {
                result.ProductDto.CanAddToWishlist = false;
            }

            return result;
        }
    }
}
