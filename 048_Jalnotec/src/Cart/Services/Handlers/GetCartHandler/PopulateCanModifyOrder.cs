/*
 * Sets CanModifyOrder by checking the cart status against a fixed list of statuses that block
 * changes. When the caller asked for a cart to modify and the status rules that out, it returns an
 * OrderCanNotBeModified error.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Providers;

    [DependencyName(nameof(PopulateCanModifyOrder))]
    public sealed class PopulateCanModifyOrder : HandlerBase<GetCartParameter, GetCartResult>
    {
        /// <summary>
        /// Statuses for which the cart cannot be changed; Contains matches exactly and
        /// case-sensitively, so any status not listed, including null or a different casing, counts
        /// as modifiable.
        /// </summary>
        private readonly List<string> NonModifiableOrderStatuses = new()
        {
            "AbandonedCart",
            "CancellationRequested",
            "Complete",
            "ConfigurationInProgress",
            "JobAccepted",
            "PaypalSetup",
            "Processing",
            "ReadyForPickup",
            "Requisition",
            "RequisitionSubmitted",
            "Review",
            "Submitted",
            "Void",
        };

        [System.Obsolete("Vestigial; use NonModifiableOrderStatuses instead")]
        public List<string> CanModifyOrderStatuses => new()
        {
            "Cart",
            "AlternateCart",
            "Saved",
            "AwaitingApproval",
            "QuoteProposed",
            "QuoteRejected",
            "QuoteRequested",
            "QuoteCreated",
            "PunchOut",
            "PunchOutOrderRequest",
            "PendingPaymentValidation",
        };

        public override int Order => 1400;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            result.CanModifyOrder = !this.NonModifiableOrderStatuses.Contains(result.Cart.Status);
            // Returning CreateErrorServiceResult without calling NextHandler ends the chain here,
            // so none of the following handlers run for this request.
            if (parameter.ForModification && !result.CanModifyOrder)
            {
                return this.CreateErrorServiceResult(result, SubCode.OrderCanNotBeModified, MessageProvider.Current.Cart_CartCantBeModified);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
