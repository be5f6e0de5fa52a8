/*
 * Builds the product query but doesn't enumerate it. It takes the Product table from the unit of
 * work and narrows it by ErpNumber against parameter.ErpNumbers with WhereContains. The query is
 * left in ProductsQuery for ExecuteQuery to run.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.PopulateJalteNoProducts
{
    public sealed class GetProductsQuery : IPipe<PopulateJalteNoProductsParameter, PopulateJalteNoProductsResult>
    {
        public int Order => 100;

        public PopulateJalteNoProductsResult Execute(IUnitOfWork unitOfWork, PopulateJalteNoProductsParameter parameter, PopulateJalteNoProductsResult result)
        {
            result.ProductsQuery = unitOfWork.GetRepository<Product>()
                .GetTable()
                .WhereContains(o => o.ErpNumber, parameter.ErpNumbers);

            return result;
        }
    }
}
