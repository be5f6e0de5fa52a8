/*
 * Adds a table of the cart's order taxes, then gathers every tax's custom properties into one
 * CustomerOrderTaxProperty table, passing the column name ParentId and each tax's Id to the
 * helper.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using System.Linq;

    public sealed class AddCustomerOrderTaxes : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 1800;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            result.DataSet.Tables.Add(ObjectHelper.GetDataTableFromList(parameter.Cart.CustomerOrderTaxes.ToList(), typeof(CustomerOrderTax)));

            foreach (var customerOrderTax in parameter.Cart.CustomerOrderTaxes)
            {
                var customPropertiesDataTable = ObjectHelper.GetDataTableFromList(customerOrderTax.CustomProperties.ToList(), typeof(CustomProperty), "ParentId", customerOrderTax.Id);
                customPropertiesDataTable.TableName = "CustomerOrderTaxProperty";

                // Merge is used because each tax yields another table with the same name: the
                // first merge adds it and later ones merge their rows into it, whereas Tables.Add
                // would throw on the second tax. With no taxes, no property table is added at all.
                result.DataSet.Merge(customPropertiesDataTable);
            }

            return result;
        }
    }
}
