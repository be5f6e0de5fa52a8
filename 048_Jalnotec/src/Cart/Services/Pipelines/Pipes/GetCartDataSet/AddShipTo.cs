/*
 * Adds the cart's ship-to customer, its custom properties, and the repository's matching state and
 * country as tables named ShipTo, ShipToProperty, ShipToState and ShipToCountry. A cart without a
 * ship-to leaves the data set untouched and skips the lookups. The steps match those of the
 * bill-to pipe, with distinct names because Tables.Add throws when a name is already present.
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

    public sealed class AddShipTo : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 300;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var customer = parameter.Cart.ShipTo;
            if (customer == null)
            {
                return result;
            }

            var customerDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { customer }, customer.GetType());
            customerDataTable.TableName = "ShipTo";

            result.DataSet.Tables.Add(customerDataTable);

            // The column name ShiptoID and the ship-to's Id are passed with the properties.
            var customPropertiesDataTable = ObjectHelper.GetDataTableFromList(customer.CustomProperties.ToList(), typeof(CustomProperty), "ShiptoID", customer.Id);
            customPropertiesDataTable.TableName = "ShipToProperty";

            result.DataSet.Tables.Add(customPropertiesDataTable);

            // A missing State or Country passes a null name to the lookup, and each table is added
            // only if the repository returns a record. The table holds that repository record, not
            // the customer's own navigation object.
            var state = unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.IStateRepository>().GetStateByName(customer.State?.Name);
            if (state != null)
            {
                var stateDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { state }, state.GetType());
                stateDataTable.TableName = "ShipToState";

                result.DataSet.Tables.Add(stateDataTable);
            }

            var country = unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.ICountryRepository>().GetCountryByName(customer.Country?.Name);
            if (country != null)
            {
                var countryDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { country }, country.GetType());
                countryDataTable.TableName = "ShipToCountry";

                result.DataSet.Tables.Add(countryDataTable);
            }

            return result;
        }
    }
}
