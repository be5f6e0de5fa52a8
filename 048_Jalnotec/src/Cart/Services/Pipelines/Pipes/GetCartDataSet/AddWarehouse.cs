/*
 * Adds the cart's default warehouse to the cart data set as a one-row table built from the
 * warehouse's runtime type. If there is no default warehouse nothing is added; AddCustomerOrder
 * still records the warehouse name on the cart's own row.
 */
using System.Collections;
using System.Data;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    [DependencyName(nameof(AddWarehouse))]
    public sealed class AddWarehouse : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        /// <summary>
        /// Order 1300 places this pipe between AddSalesperson (1200) and AddCurrency (1400).
        /// </summary>
        public int Order => 1300;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var warehouse = parameter.Cart.DefaultWarehouse;
            if (warehouse == null)
            {
                return result;
            }

            var dataTable = ObjectHelper.GetDataTableFromList(
                new ArrayList { warehouse },
                warehouse.GetType());
            result.DataSet.Tables.Add(dataTable);

            return result;
        }
    }
}
