/*
 * Attaches bill-to and ship-to details to the cart result. For each of the two, when the cart
 * points at the same customer as the site context and no extra data is asked for, the result is
 * built from the context entity through the customer pipeline. Otherwise it is loaded by id
 * through the customer service. A missing context customer or an empty cart id skips the rest of
 * the work, and a failing pipeline call ends the chain with that call's sub code and message.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Pipelines;
    using Jalnotec.Customers.Services.Pipelines.Parameters;
    using Jalnotec.Customers.Services.Pipelines.Results;

    [DependencyName(nameof(PopulateCustomersResults))]
    public sealed class PopulateCustomersResults : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly Lazy<ICustomerPipeline> customerPipeline;
        private readonly Lazy<ICustomerService> customerService;
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;

        public PopulateCustomersResults(
            Lazy<ICustomerPipeline> customerPipeline,
            Lazy<ICustomerService> customerService,
            Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.customerPipeline = customerPipeline;
            this.customerService = customerService;
            this.translationLocalizer = translationLocalizer;
        }

        public override int Order => 1100;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            Customer billTo = SiteContext.Current.BillTo;
            // Without a context bill-to or a cart customer id, neither bill-to nor ship-to data is
            // filled, because the ship-to section below is never reached.
            if (billTo == null || result.Cart.CustomerId == Guid.Empty)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The pipeline shortcut is taken only when neither ship-tos nor validation are
            // requested; asking for either sends the call to GetBillTo, which receives both flags.
            if (result.Cart.CustomerId == billTo.Id && !parameter.GetShipTos && !parameter.GetValidation)
            {
                CreateGetBillToResultResult getBillToResult = customerPipeline.Value.CreateGetBillToResult(new CreateGetBillToResultParameter(billTo));
                if (getBillToResult.ResultCode != ResultCode.Success)
                {
                    return CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
                }

                result.GetBillToResult = getBillToResult.GetBillToResult;
            }
            else
            {
                result.GetBillToResult = customerService.Value.GetBillTo(new GetBillToParameter
                {
                    BillToId = result.Cart.CustomerId,
                    GetShipTos = parameter.GetShipTos,
                    GetValidation = parameter.GetValidation
                });
            }

            if (parameter.GetValidation)
            {
                var isGuest = SiteContext.Current.UserProfileDto?.IsGuest ?? false;
                if (isGuest)
                {
                    // For a guest user, the email field in the returned validation data is marked
                    // required, whatever GetBillTo set it to.
                    result.GetBillToResult.Validation.Email.IsRequired = true;
                }
            }

            Customer shipTo = SiteContext.Current.ShipTo;
            // A missing context ship-to or an empty cart ship-to id leaves GetShipToResult unset,
            // while the bill-to data already filled stays on the result.
            if (shipTo == null || result.Cart.ShipToId == Guid.Empty)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Unlike the bill-to branch, GetShipTos plays no part here; only GetValidation forces
            // the service path.
            if (result.Cart.ShipToId == shipTo.Id && !parameter.GetValidation)
            {
                CreateGetShipToResultResult getShipToResult = customerPipeline.Value.CreateGetShipToResult(new CreateGetShipToResultParameter(billTo, shipTo));
                if (getShipToResult.ResultCode != ResultCode.Success)
                {
                    return CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
                }

                result.GetShipToResult = customerPipeline.Value.CreateGetShipToResult(new CreateGetShipToResultParameter(billTo, shipTo)).GetShipToResult;

                // When the ship-to is the bill-to itself, its label is replaced with the
                // translated "Use Billing Address".
                if (billTo.Id == shipTo.Id)
                {
                    result.GetShipToResult.Label = translationLocalizer.Value.TranslateLabel("Use Billing Address");
                }
            }
            else
            {
                result.GetShipToResult = customerService.Value.GetShipTo(new GetShipToParameter()
                {
                    BillToId = result.Cart.CustomerId,
                    ShipToId = result.Cart.ShipToId,
                    GetValidation = parameter.GetValidation
                });
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
