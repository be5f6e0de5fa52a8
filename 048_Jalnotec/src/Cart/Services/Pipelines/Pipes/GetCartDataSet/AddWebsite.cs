/*
 * Adds the cart's website to the cart data set as a one-row table built from the website's runtime
 * type. If the cart has no website no table is added and the result passes through unchanged.
 */
using System.Collections;
using System.Data;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    [DependencyName(nameof(AddWebsite))]
    public sealed class AddWebsite : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        /// <summary>
        /// Order 1000 makes this the first pipe to add a table after CreateDataSet (100).
        /// </summary>
        public int Order => 1000;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var website = parameter.Cart.Website;
            if (website == null)
            {
                return result;
            }

            var dataTable = ObjectHelper.GetDataTableFromList(
                new ArrayList { website },
                website.GetType());
            result.DataSet.Tables.Add(dataTable);

            return result;
        }
    }
}
