/*
 * Sets the order's ship via to the ShipVia whose ERP ship code equals the bill-to customer's ship
 * code. It relies on the Customer assigned by the order-300 pipe.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateSetupRequestCustomerOrder
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateShipVia : IPipe<CreateSetupRequestCustomerOrderParameter, CreateSetupRequestCustomerOrderResult>
    {
        public int Order => 400;

        public CreateSetupRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateSetupRequestCustomerOrderParameter parameter, CreateSetupRequestCustomerOrderResult result)
        {
            // A missing match leaves ShipVia null rather than failing. When several rows share the
            // code, this query does not fix which one is taken.
            result.CustomerOrder.ShipVia = unitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(o => o.ErpShipCode.Equals(result.CustomerOrder.Customer.ShipCode));

            return result;
        }
    }
}
