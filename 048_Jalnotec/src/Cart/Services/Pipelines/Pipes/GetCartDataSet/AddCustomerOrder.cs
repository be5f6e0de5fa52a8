/*
 * Adds the cart itself to the cart data set as a one-row table with two extra columns, then adds
 * the cart's custom properties as a second table named CustomerOrderProperty. Unlike the sibling
 * pipes it has no null guard on what it reads, so it needs parameter.Cart to be set, and it needs
 * result.DataSet to exist already.
 */
using System.Collections;
using System.Data;
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    [DependencyName(nameof(AddCustomerOrder))]
    public sealed class AddCustomerOrder : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        private readonly ICustomerOrderUtilities _customerOrderUtilities;

        public AddCustomerOrder(ICustomerOrderUtilities customerOrderUtilities)
        {
            this._customerOrderUtilities = customerOrderUtilities;
        }

        public int Order => 1600;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var dataTable = ObjectHelper.GetDataTableFromList(
                new ArrayList { parameter.Cart },
                parameter.Cart.GetType());

            // Rows[0] relies on the helper producing a row for the single cart; the extra columns
            // are added after the table is built and then filled on that row. The warehouse name
            // is null when the cart has no default warehouse.
            dataTable.Columns.Add("DefaultWarehouseName", typeof(string));
            dataTable.Rows[0]["DefaultWarehouseName"] = parameter.Cart.DefaultWarehouse?.Name;
            dataTable.Columns.Add("DiscountAmount", typeof(decimal));
            // DiscountAmount holds the promotion order discount total worked out by the injected
            // customer order utilities.
            dataTable.Rows[0]["DiscountAmount"] = _customerOrderUtilities.GetPromotionOrderDiscountTotal(parameter.Cart);

            result.DataSet.Tables.Add(dataTable);
            // The custom properties are copied to a list and typed as CustomProperty, with
            // "ParentId" and the cart's Id passed along, and the table is renamed before it joins
            // the set.
            var customOrderPropertyTable = ObjectHelper.GetDataTableFromList(
                parameter.Cart.CustomProperties.ToList(),
                typeof(CustomProperty),
                "ParentId",
                parameter.Cart.Id);
            customOrderPropertyTable.TableName = "CustomerOrderProperty";
            result.DataSet.Tables.Add(customOrderPropertyTable);

            return result;
        }
    }
}
