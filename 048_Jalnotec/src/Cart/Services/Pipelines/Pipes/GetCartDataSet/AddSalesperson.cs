/*
 * Adds the cart's salesperson to the cart data set as a one-row table built from the salesperson's
 * runtime type. If the cart has no salesperson the pipe adds no table and passes the result on
 * untouched.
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
    [DependencyName(nameof(AddSalesperson))]
    public sealed class AddSalesperson : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        /// <summary>
        /// Order 1200 places this pipe after AddUserProfiles (1100) and before AddWarehouse (1300).
        /// </summary>
        public int Order => 1200;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var salesperson = parameter.Cart.Salesperson;
            if (salesperson == null)
            {
                return result;
            }

            var dataTable = ObjectHelper.GetDataTableFromList(
                new ArrayList { salesperson },
                salesperson.GetType());
            result.DataSet.Tables.Add(dataTable);

            return result;
        }
    }
}
