/*
 * Posts an RFQ notification when a quote update sets a status. It maps the quote's current status
 * to a verb and works out sender and recipient between the placing buyer and the salesperson. It
 * then builds a subject and body, flags the recipient as having RFQ updates, and hands the message
 * to the AddMessage handler chain. Statuses without a verb, or a missing sender or recipient, skip
 * the message but still continue the chain.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuoteAddMessageHandler")]
    public class UpdateQuoteAddMessageHandler : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public UpdateQuoteAddMessageHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order => 650;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // A blank status means no status change, so no message is sent.
            if (parameter.Status.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var quote = result.QuoteResult.Cart;

            // A quote without a placing user profile is reported as QuoteNotFound, and the chain
            // stops here.
            if (quote?.PlacedByUserProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.QuoteNotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            string action;

            // The switch reads the status as earlier handlers left it and matches it exactly,
            // including case.
            switch (quote.Status)
            {
                case Core.Constants.Order.Statuses.QuoteRequested:
                    action = "requested";
                    break;
                case Core.Constants.Order.Statuses.QuoteProposed:
                    action = "proposed";
                    break;
                case Core.Constants.Order.Statuses.QuoteRejected:
                    action = "declined";
                    break;
                case Core.Constants.Order.Statuses.Submitted:
                    action = "submitted";
                    break;
                default:
                    return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            this.GetMessageUsers(unitOfWork, quote, out UserProfile toUserProfile, out UserProfile fromUserProfile);

            if (toUserProfile == null || fromUserProfile == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // For example, order number Q100 in QuoteProposed gives the subject "Quote number Q100
            // has been proposed." The body is "Quote proposed by " followed by the sender's user
            // name.
            var subject = "Quote number " + quote.OrderNumber + " has been " + action + ".";
            var message = "Quote " + action + " by " + fromUserProfile.UserName + ".";

            // Submitted quotes still send a message but do not set HasRfqUpdates on the recipient.
            if (!quote.Status.Equals(Core.Constants.Order.Statuses.Submitted, StringComparison.OrdinalIgnoreCase))
            {
                toUserProfile.HasRfqUpdates = true;
            }

            var addMessageParameter = new AddMessageParameter { QuoteId = quote.Id, Subject = subject, Message = message, ToUserProfile = toUserProfile };

            // The message result is not inspected, so a failure to add the message does not stop
            // this handler.
            this.HandlerFactory.GetHandler<IHandler<AddMessageParameter, AddMessageResult>>().Execute(unitOfWork, addMessageParameter, new AddMessageResult());

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Requested, rejected and submitted quotes go from the buyer to the salesperson. Every
        /// other status, here only proposed, goes from the salesperson to the buyer.
        /// </summary>
        protected void GetMessageUsers(IUnitOfWork unitOfWork, CustomerOrder customerOrder, out UserProfile toUserProfile, out UserProfile fromUserProfile)
        {
            var buyerUserProfile = customerOrder.PlacedByUserProfile;
            var salespersonUserProfile = this.GetSalespersonUserProfile(unitOfWork, customerOrder);

            if (customerOrder.Status.Equals(Core.Constants.Order.Statuses.QuoteRequested, StringComparison.OrdinalIgnoreCase) || customerOrder.Status.Equals(Core.Constants.Order.Statuses.QuoteRejected, StringComparison.OrdinalIgnoreCase) || customerOrder.Status.Equals(Core.Constants.Order.Statuses.Submitted, StringComparison.OrdinalIgnoreCase))
            {
                toUserProfile = salespersonUserProfile;
                fromUserProfile = buyerUserProfile;
            }
            else
            {
                toUserProfile = buyerUserProfile;
                fromUserProfile = salespersonUserProfile;
            }
        }

        /// <summary>
        /// When the current user is the sales manager of the quote's salesperson, the manager's own
        /// profile stands in for the salesperson. Otherwise the salesperson's linked profile is
        /// loaded, or null is returned when there is no salesperson or no link.
        /// </summary>
        private UserProfile GetSalespersonUserProfile(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            var currentUserProfileId = Core.Context.SiteContext.Current.UserProfile.Id;

            var salesPerson = customerOrder.Salesperson;

            if (salesPerson?.SalesManager?.UserProfileId != null && salesPerson.SalesManager.UserProfileId.Value == currentUserProfileId)
            {
                return unitOfWork.GetRepository<UserProfile>().Get(currentUserProfileId);
            }

            if (salesPerson?.UserProfileId == null)
            {
                return null;
            }

            return unitOfWork.GetRepository<UserProfile>().Get(salesPerson.UserProfileId.Value);
        }
    }
}
