/*
 * Adds the cart's drop-ship customer as a table named DropShip, built from a one-item list and the
 * object's runtime type, or returns the result untouched when the cart has none.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    using System.Collections;

    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class AddDropShip : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 900;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var dropShipCustomer = parameter.Cart.DropShipCustomer;
            if (dropShipCustomer == null)
            {
                return result;
            }

            var dropShipCustomerTable = ObjectHelper.GetDataTableFromList(new ArrayList { dropShipCustomer }, dropShipCustomer.GetType());
            // Tables.Add below throws DuplicateNameException if a table named DropShip already
            // exists, so no other pipe may add a table under that name.
            dropShipCustomerTable.TableName = "DropShip";

            result.DataSet.Tables.Add(dropShipCustomerTable);

            return result;
        }
    }
}
