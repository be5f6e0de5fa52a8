/*
 * Adds the cart's language to the cart data set as one table, with one row built from the language
 * object's runtime type. A cart without a language leaves the set unchanged, and the incoming
 * result is returned as it came.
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
    [DependencyName(nameof(AddLanguage))]
    public sealed class AddLanguage : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        /// <summary>
        /// Order 1500 places this pipe after AddCurrency (1400) and before AddCustomerOrder (1600).
        /// </summary>
        public int Order => 1500;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var language = parameter.Cart.Language;
            if (language == null)
            {
                return result;
            }

            var dataTable = ObjectHelper.GetDataTableFromList(
                new ArrayList { language },
                language.GetType());
            result.DataSet.Tables.Add(dataTable);

            return result;
        }
    }
}
