/*
 * Turns off add-to-cart on product DTOs built during a punch-out session whose order can no longer
 * be modified. Without a session, the DTO is returned unchanged. When the order can be modified,
 * the existing CanAddToCart value is kept, so this pipe only ever lowers the flag. A failure in
 * either punch-out lookup ends the pipe with an error result.
 */
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateProductDto
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class PunchOutPopulateCanAddToCart : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public PunchOutPopulateCanAddToCart(IPunchOutPipeline punchOutPipeline) => this.punchOutPipeline = punchOutPipeline;

        public int Order { get; } = 650;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            var punchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (punchOutSessionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, punchOutSessionResult.Message);
            }

            // With no punch-out session, the DTO passes through unchanged.
            if (punchOutSessionResult.PunchOutSession == null)
            {
                return result;
            }

            var canModifyOrderParameter = new CanModifyOrderParameter { PunchOutSession = punchOutSessionResult.PunchOutSession };
            var canModifyOrderResult = this.punchOutPipeline.CanModifyOrder(canModifyOrderParameter);
            if (canModifyOrderResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, canModifyOrderResult.Message);
            }

            // The flag is only ever set to false here, never back to true.
            if (!canModifyOrderResult.CanModifyOrder)
            {
                result.ProductDto.CanAddToCart = false;
            }

            return result;
        }
    }
}
