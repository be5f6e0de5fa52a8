/*
 * Fetches the customer settings with a default parameter and stores them for later handlers.
 * CreateGetShipToResults reads AllowCreateNewShipToAddress and AllowOneTimeAddresses from them,
 * and GetValidation reads AllowShipToAddressEdit. At Order 500 it runs before GetBillTo.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("GetSettings")]
    public sealed class GetSettings : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        private ICustomerService customerService;

        public GetSettings(ICustomerService customerService)
        {
            this.customerService = customerService;
        }

        public override int Order => 500;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            result.GetCustomerSettingsResult = customerService.GetSettings(new GetSettingsParameter());
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
