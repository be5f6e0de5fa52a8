/*
 * Loads the optional brand and product line named by the parameter onto the result, turning a
 * missing record into a not-found error result.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    public sealed class GetBrandAndProductLine : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        public int Order => 550;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            // A null BrandId skips the lookup and leaves result.Brand as it was.
            if (parameter.BrandId != null)
            {
                result.Brand = unitOfWork.GetRepository<Brand>().Get(parameter.BrandId.Value);

                if (result.Brand == null)
                {
                    // Returning here means the product line is never looked up when the brand is
                    // missing.
                    return PipelineHelper.CreateErrorPipelineResult(result, SubCode.NotFound, MessageProvider.Current.Not_Found);
                }
            }

            // Same rule as the brand: checked only when an id is supplied.
            if (parameter.ProductLineId != null)
            {
                result.ProductLine = unitOfWork.GetRepository<ProductLine>().Get(parameter.ProductLineId.Value);

                if (result.ProductLine == null)
                {
                    return PipelineHelper.CreateErrorPipelineResult(result, SubCode.NotFound, MessageProvider.Current.Not_Found);
                }
            }

            return result;
        }
    }
}
