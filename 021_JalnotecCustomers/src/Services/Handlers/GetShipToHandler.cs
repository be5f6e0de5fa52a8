/*
 * Returns one ship-to for the current user's bill-to, with its formatted address label and, on
 * request, its validation. Execute resolves the user and bill-to through the customer helper,
 * loading state and country when asked. It then picks the ship-to and checks that it belongs to
 * the bill-to. Only after that does it fill the result and call the next handler.
 */
namespace Jalnotec.Customers.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Handlers.Helpers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetShipToHandler")]
    public class GetShipToHandler : HandlerBase<GetShipToParameter, GetShipToResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ICustomerHelper CustomerHelper;

        public GetShipToHandler(IHandlerFactory handlerFactory, ICustomerHelper customerHelper)
        {
            this.HandlerFactory = handlerFactory;
            this.CustomerHelper = customerHelper;
        }

        public override int Order => 500;

        public override GetShipToResult Execute(IUnitOfWork unitOfWork, GetShipToParameter parameter, GetShipToResult result)
        {
            var userAndBillToResult = this.CustomerHelper.GetUserAndBillTo(unitOfWork, result, parameter.BillToId, getState: parameter.GetState, getCountry: parameter.GetCountry);
            if (userAndBillToResult.ErrorResult != null)
            {
                return this.CreateErrorServiceResult(result, userAndBillToResult.ErrorResult.SubCode, userAndBillToResult.ErrorResult.Message);
            }

            var customerRepository = unitOfWork.GetTypedRepository<ICustomerRepository>();
            // With no ShipToId, the context's current ship-to wins, falling back to the repository
            // default for this user and website. With an id, only a match among the user's
            // available ship-tos on this website is accepted.
            var shipTo = !parameter.ShipToId.HasValue
                ? SiteContext.Current.ShipTo ?? customerRepository.GetDefaultShipTo(userAndBillToResult.BillTo, userAndBillToResult.UserProfile.Id, SiteContext.Current.WebsiteDto.Id)
                : customerRepository.GetAvailableShipTos(userAndBillToResult.BillTo, userAndBillToResult.UserProfile.Id, SiteContext.Current.WebsiteDto.Id).FirstOrDefault(s => s.Id.Equals(parameter.ShipToId.Value));
            // A ship-to is rejected when none was found or its customer number differs from the
            // bill-to's. For example, bill-to C100 with a context ship-to under C200 yields
            // Forbidden with the ship-to-not-found message.
            if (shipTo == null || shipTo.CustomerNumber != userAndBillToResult.BillTo.CustomerNumber)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Customer_ShipToNotFound);
            }

            result.BillTo = userAndBillToResult.BillTo;
            result.ShipTo = shipTo;
            result.Label = this.CustomerHelper.FormatAddress(shipTo);

            // Settings are loaded only when validation is requested.
            if (parameter.GetValidation)
            {
                var settings = this.HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCustomerSettingsResult>>().Execute(unitOfWork, new GetSettingsParameter(), new GetCustomerSettingsResult());

                result.Validation = this.CustomerHelper.PopulateShipToValidation(unitOfWork, settings, userAndBillToResult.BillTo, shipTo);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
