/*
 * Fetches customer settings through the customer service and stores the whole result in
 * result.GetCustomerSettingsResult for later handlers. Its result code is not checked here, so a
 * failed settings lookup does not stop the chain.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    [DependencyName("GetSettings")]
    public sealed class GetSettings : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        private readonly ICustomerService _customerService;

        public GetSettings(ICustomerService customerService)
        {
            _customerService = customerService;
        }

        /// <summary>
        /// Order 600 places this after the login check at 500 and before the query is built at 700.
        /// </summary>
        public override int Order => 600;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            result.GetCustomerSettingsResult = _customerService.GetSettings(new GetSettingsParameter());
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
