/*
 * Turns the query that GetProductsQuery (Order 100) left in ProductsQuery into the Products list.
 * That query must already be set, and this ToList call is where it is enumerated.
 */
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.PopulateJalteNoProducts
{
    public sealed class ExecuteQuery : IPipe<PopulateJalteNoProductsParameter, PopulateJalteNoProductsResult>
    {
        public int Order => 200;

        public PopulateJalteNoProductsResult Execute(IUnitOfWork unitOfWork, PopulateJalteNoProductsParameter parameter, PopulateJalteNoProductsResult result)
        {
            result.Products = result.ProductsQuery.ToList();

            return result;
        }
    }
}
