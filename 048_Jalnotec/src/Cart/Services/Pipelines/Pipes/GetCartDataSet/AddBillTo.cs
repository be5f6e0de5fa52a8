/*
 * Adds the cart customer's record, its custom properties, and the repository's matching state and
 * country to the cart data set as separate tables. The property, state and country tables are
 * renamed CustomerProperty, BillToState and BillToCountry. Distinct names are needed because
 * Tables.Add rejects a name already present, and AddShipTo adds state and country tables from the
 * same repositories.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    using System.Collections;
    using System.Linq;

    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public sealed class AddBillTo : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            // The cart must carry a Customer; a null one would throw a NullReferenceException at
            // GetType below.
            var customer = parameter.Cart.Customer;
            result.DataSet.Tables.Add(ObjectHelper.GetDataTableFromList(new ArrayList {customer}, customer.GetType()));

            // The column name CustomerID and the customer's Id are passed with the properties; an
            // empty property list is still passed on, and its table is added.
            var customPropertiesDataTable = ObjectHelper.GetDataTableFromList(customer.CustomProperties.ToList(), typeof(CustomProperty), "CustomerID", customer.Id);
            customPropertiesDataTable.TableName = "CustomerProperty";

            result.DataSet.Tables.Add(customPropertiesDataTable);

            // When the customer has no State, the null-conditional passes a null name to the
            // lookup. The BillToState table is added only if the repository returns a state, and
            // it holds that repository record, not the customer's own State object.
            var state = unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.IStateRepository>().GetStateByName(customer.State?.Name);
            if (state != null)
            {
                var stateDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { state }, state.GetType());
                stateDataTable.TableName = "BillToState";

                result.DataSet.Tables.Add(stateDataTable);
            }

            var country = unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.ICountryRepository>().GetCountryByName(customer.Country?.Name);
            if (country != null)
            {
                var countryDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { country }, country.GetType());
                countryDataTable.TableName = "BillToCountry";

                result.DataSet.Tables.Add(countryDataTable);
            }

            return result;
        }
    }
}
