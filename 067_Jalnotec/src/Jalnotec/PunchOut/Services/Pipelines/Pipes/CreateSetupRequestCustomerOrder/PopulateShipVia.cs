/*
 * Looks up the ShipVia whose ErpShipCode equals the customer's ShipCode and assigns it to the
 * customer order on the result.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateSetupRequestCustomerOrder
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateShipVia : IPipe<CreateSetupRequestCustomerOrderParameter, CreateSetupRequestCustomerOrderResult>, IDependency
    {
        public int Order => 400;

        public CreateSetupRequestCustomerOrderResult Execute(
            IUnitOfWork unitOfWork,
            CreateSetupRequestCustomerOrderParameter parameter,
            CreateSetupRequestCustomerOrderResult result)
        {
            // result.CustomerOrder and its Customer must be non-null here. When no ShipVia
            // matches, FirstOrDefault leaves ShipVia null.
            result.CustomerOrder.ShipVia = unitOfWork.GetRepository<ShipVia>()
                .GetTable().FirstOrDefault(o => o.ErpShipCode.Equals(result.CustomerOrder.Customer.ShipCode));

            return result;
        }
    }
}
