/*
 * Adds the cart's currency to the cart data set as a table of its own, with one row built from the
 * currency object's runtime type. When the cart has no currency it adds nothing, so code reading
 * the set must not expect that table to be present.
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
    [DependencyName(nameof(AddCurrency))]
    public sealed class AddCurrency : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        /// <summary>
        /// Order 1400 places this pipe between AddWarehouse (1300) and AddLanguage (1500).
        /// </summary>
        public int Order => 1400;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var currency = parameter.Cart.Currency;
            if (currency == null)
            {
                return result;
            }

            var dataTable = ObjectHelper.GetDataTableFromList(
                new ArrayList { currency },
                currency.GetType());
            result.DataSet.Tables.Add(dataTable);

            return result;
        }
    }
}
