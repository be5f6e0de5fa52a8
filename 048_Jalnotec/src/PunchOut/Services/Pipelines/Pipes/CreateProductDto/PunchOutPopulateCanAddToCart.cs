/*
 * Decides, while a product DTO is built, whether a punch-out session forbids adding the product to
 * the cart. Execute asks the punch-out pipeline for the current session, then asks whether that
 * session may still modify its order, and clears ProductDto.CanAddToCart when it may not. A
 * failure from either call turns the whole result into an error carrying that call's message.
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
    public sealed class PunchOutPopulateCanAddToCart : IPipe<CreateProductDtoParameter, CreateProductDtoResult>, IMultiInstanceDependency
    {
        private IPunchOutPipeline punchOutPipeline;

        public PunchOutPopulateCanAddToCart(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }
        
        /// <summary>
        /// Position of this pipe among the CreateProductDto pipes; the wish-list pipe in this
        /// folder uses 750.
        /// </summary>
        public int Order
        {
            get
            {
                return 650;
            }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            var punchOutResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (punchOutResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateProductDtoResult>(result, SubCode.CatalogToolException, punchOutResult.Message);
            }

            // With no session the DTO comes back untouched, so the cart flag keeps whatever
            // earlier pipes set.
            if (punchOutResult.PunchOutSession == null)
            {
                return result;
            }

            var punchOutCanModifyOrderParameter = new CanModifyOrderParameter()
            {
                PunchOutSession = punchOutResult.PunchOutSession
            };

            var punchOutCanModifyOrderResult = this.punchOutPipeline.CanModifyOrder(punchOutCanModifyOrderParameter);
            if (punchOutCanModifyOrderResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateProductDtoResult>(result, SubCode.CatalogToolException, punchOutCanModifyOrderResult.Message);
            }

            // The flag is only ever cleared here and never set to true, so a product already
            // barred from the cart by an earlier pipe stays barred.
            if (!punchOutCanModifyOrderResult.CanModifyOrder)
            {
                result.ProductDto.CanAddToCart = false;
            }

            return result;
        }
    }
}
