/*
 * Populates images for the styled children as a step of the product-styles pipeline at order 1000,
 * after ValidateContext and before PopulateAvailabilities. It passes the children and the parent
 * DTO to the catalog pipeline's PopulateImages and stores the result. On failure it returns an
 * error result carrying that call's sub-code and message.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    public sealed class PopulateImages : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        /// <summary>
        /// Taken directly rather than lazily, unlike in PopulateAvailabilities.
        /// </summary>
        private readonly ICatalogPipeline catalogPipeline;

        public PopulateImages(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order => 1000;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            var populateImagesResult = this.catalogPipeline.PopulateImages(new PopulateImagesParameter(result.StyledChildren, parameter.ParentProductDto));
            if (populateImagesResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, populateImagesResult.SubCode, populateImagesResult.Message);
            }

            result.PopulateImagesResult = populateImagesResult;
            return result;
        }
    }
}
