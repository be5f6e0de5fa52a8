/*
 * Loads the category named by the optional CategoryId onto the result, or returns a not-found
 * error result when no category has that id.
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
    public sealed class GetCategory : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        public int Order => 500;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            // With no category id there is nothing to check, so the result passes through
            // unchanged.
            if (!parameter.CategoryId.HasValue)
            {
                return result;
            }

            result.Category = unitOfWork.GetRepository<Category>().Get(parameter.CategoryId.Value);

            if (result.Category == null)
            {
                // result.Category has already been set to the null lookup result before the error
                // is built.
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.NotFound, MessageProvider.Current.Not_Found);
            }

            return result;
        }
    }
}
