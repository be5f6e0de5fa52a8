/*
 * Adds the cart's ship-via as a table built from a one-item list under whatever name the helper
 * assigns, or returns the result unchanged when the cart has none.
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

    public sealed class AddShipVia : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 700;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var shipVia = parameter.Cart.ShipVia;
            if (shipVia == null)
            {
                return result;
            }

            // The ship-via object's runtime type is passed to the helper, and Tables.Add below
            // throws DuplicateNameException if a table with the same name already exists.
            var shipViaDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { shipVia }, shipVia.GetType());

            result.DataSet.Tables.Add(shipViaDataTable);

            return result;
        }
    }
}
