/*
 * Loads one bill-to for the current user and fills a GetBillToResult with the customer, its
 * formatted address label and a currency symbol. Validation and the bill-to's ship-to list are
 * added only when the parameter asks for them. Callers such as the collection handler can pass
 * CustomerSettings in, so the settings handler is not run again for every bill-to. The ship-to
 * list comes from the ship-to collection handler, and its results are appended to
 * result.GetShipToResults.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Handlers.Helpers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("GetBillToHandler")]
    public class GetBillToHandler : HandlerBase<GetBillToParameter, GetBillToResult>
    {
        protected readonly ICustomerHelper CustomerHelper;
        protected readonly IHandlerFactory HandlerFactory;

        public GetBillToHandler(ICustomerHelper customerHelper, IHandlerFactory handlerFactory)
        {
            CustomerHelper = customerHelper;
            HandlerFactory = handlerFactory;
        }

        public override int Order => 500;

        public override GetBillToResult Execute(IUnitOfWork unitOfWork, GetBillToParameter parameter, GetBillToResult result)
        {
            // The parameter flags are passed straight through. SkipUserBillToValidation controls
            // whether the user-to-bill-to check is bypassed, and the others control what is loaded
            // with the bill-to.
            GetUserAndBillToResult getUserAndBillToResult = CustomerHelper.GetUserAndBillTo(unitOfWork, result, parameter.BillToId, parameter.SkipUserBillToValidation, parameter.GetCostCodes, parameter.GetState, parameter.GetCountry, parameter.GetUserProfiles);

            if (getUserAndBillToResult.ErrorResult != null)
            {
                return this.CreateErrorServiceResult(result, getUserAndBillToResult.ErrorResult.SubCode, getUserAndBillToResult.ErrorResult.Message);
            }

            result.BillTo = getUserAndBillToResult.BillTo;
            result.Label = CustomerHelper.FormatAddress(getUserAndBillToResult.BillTo);
            // When the bill-to has no currency, the website's default currency is used. If that is
            // also missing, the symbol is null because of ?..
            result.CustomerCurrencySymbol = result.BillTo.Currency == null ? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id)?.CurrencySymbol : result.BillTo.Currency.CurrencySymbol;

            // Settings supplied by the caller win. Only when they are null is the settings handler
            // run.
            GetCustomerSettingsResult customerSettings = parameter.CustomerSettings
                                                         ?? HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCustomerSettingsResult>>()
                                                                          .Execute(unitOfWork, new GetSettingsParameter(), new GetCustomerSettingsResult());

            if (parameter.GetValidation)
            {
                result.Validation = CustomerHelper.PopulateBillToValidation(unitOfWork, customerSettings, getUserAndBillToResult.BillTo);
            }

            if (parameter.GetShipTos)
            {
                GetShipToCollectionResult getShipToCollectionResult = GetShipToCollectionResult(unitOfWork, parameter);

                // A ship-to failure keeps only its SubCode, and any message from the collection
                // result is not copied.
                if (getShipToCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getShipToCollectionResult.SubCode);
                }

                // The ship-to results are appended to the existing GetShipToResults list rather
                // than replacing it.
                getShipToCollectionResult.GetShipToResults.Each(result.GetShipToResults.Add);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private GetShipToCollectionResult GetShipToCollectionResult(IUnitOfWork unitOfWork, GetBillToParameter parameter)
        {
            // Country, state and validation flags follow the bill-to request, and ExcludeShowAll
            // is always true.
            GetShipToCollectionParameter getShipToCollectionParameter = new GetShipToCollectionParameter
            {
                BillToId = parameter.BillToId,
                GetCountry = parameter.GetCountry,
                GetState = parameter.GetState,
                GetValidation = parameter.GetValidation,
                ExcludeShowAll = true
            };

            return this.HandlerFactory.GetHandler<IHandler<GetShipToCollectionParameter, GetShipToCollectionResult>>()
                .Execute(unitOfWork, getShipToCollectionParameter, new GetShipToCollectionResult());
        }
    }
}
