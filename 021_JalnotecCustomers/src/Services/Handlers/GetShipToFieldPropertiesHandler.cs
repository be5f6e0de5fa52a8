/*
 * Works out which ship-to address fields are disabled and which are required for a given bill-to,
 * ship-to and website. Execute loads the bill-to and the website by id and answers a missing one
 * with a Forbidden error without a message. It then fetches customer settings through the handler
 * factory and asks the customer helper for disabled fields first, because the required-fields call
 * takes that set as input. Both sets are stored on the result before it is passed on.
 */
namespace Jalnotec.Customers.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Handlers.Helpers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;

    [DependencyName("GetShipToFieldPropertiesHandler")]
    public class GetShipToFieldPropertiesHandler : HandlerBase<GetShipToFieldPropertiesParameter, GetShipToFieldPropertiesResult>
    {
        protected readonly ICustomerHelper CustomerHelper;
        protected readonly IHandlerFactory HandlerFactory;

        public GetShipToFieldPropertiesHandler(IHandlerFactory handlerFactory, ICustomerHelper customerHelper)
        {
            this.HandlerFactory = handlerFactory;
            this.CustomerHelper = customerHelper;
        }

        public override int Order => 500;

        public override GetShipToFieldPropertiesResult Execute(IUnitOfWork unitOfWork, GetShipToFieldPropertiesParameter parameter, GetShipToFieldPropertiesResult result)
        {
            var billTo = unitOfWork.GetRepository<Customer>().Get(parameter.BillToId);
            if (billTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, null);
            }

            var website = unitOfWork.GetRepository<Website>().Get(parameter.WebsiteId);
            if (website == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, null);
            }

            // Unlike the bill-to and website, the ship-to is not checked, so whatever Get returns
            // for ShipToId goes to both helper calls.
            var shipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);

            var settings = this.HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCustomerSettingsResult>>().Execute(unitOfWork, new GetSettingsParameter(), new GetCustomerSettingsResult());

            var shipToDisabledFields = this.CustomerHelper.GetShipToDisabledFields(unitOfWork, settings, billTo, shipTo, website);
            var shipToRequiredFields = this.CustomerHelper.GetShipToRequiredFields(unitOfWork, settings, billTo, shipTo, shipToDisabledFields, website);

            result.DisabledFields = shipToDisabledFields;
            result.RequiredFields = shipToRequiredFields;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
