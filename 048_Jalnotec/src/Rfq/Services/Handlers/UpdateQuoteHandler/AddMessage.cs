/*
 * Sends an RFQ notification message when a quote update carries a status, as one step in the
 * UpdateQuoteParameter handler chain. Execute reads the quote from result.GetQuoteResult.Cart,
 * which an earlier handler in the chain fills. It turns the quote's stored status into a verb with
 * GetVerb, and picks sender and recipient with GetMessageUsers, which asks
 * GetSalespersonUserProfile for the salesperson side. When there is no verb or either user is
 * missing, no message is sent and the chain continues. A missing quote or placing user returns an
 * error result without calling the next handler.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Message.Services;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("AddMessage")]
    public sealed class AddMessage : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly IMessageService messageService;

        public AddMessage(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        public override int Order
        {
            get
            {
                // 1100 is the largest Order among these update-quote handlers.
                return 1100;
            }
        }

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // With a blank requested status no message is built, even though the text below is
            // taken from the quote's own status.
            if (parameter.Status.IsBlank())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            CustomerOrder customerOrder = result.GetQuoteResult.Cart;

            if (customerOrder?.PlacedByUserProfile == null)
            {
                return CreateErrorServiceResult(result, SubCode.RfqServiceQuoteNotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            // The verb comes from the quote's stored status, not parameter.Status. Statuses
            // outside the four in GetVerb, such as JobAccepted, give an empty verb and so no
            // message.
            string verb = GetVerb(customerOrder);
            if (verb.IsBlank())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            GetMessageUsers(unitOfWork, customerOrder, out UserProfile toUserProfile, out UserProfile fromUserProfile);

            // Either side is null when the quote has no salesperson with a user profile, and then
            // no message goes out.
            if (toUserProfile == null || fromUserProfile == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // For OrderNumber 1001 in status QuoteRejected this gives "Quote number 1001 has been
            // declined." and a body naming the sending user.
            string subject = $"Quote number {customerOrder.OrderNumber} has been {verb}.";
            string body = $"Quote {verb} by {fromUserProfile.UserName}.";

            // Status cannot be null here, since a null status would have given an empty verb
            // above. The recipient's HasRfqUpdates flag is raised for every status with a verb
            // except Submitted.
            if (!customerOrder.Status.Equals("Submitted", System.StringComparison.OrdinalIgnoreCase)) // not submitted
            {
                toUserProfile.HasRfqUpdates = true;
            }

            this.messageService.AddMessage(new Jalnotec.Message.Services.Parameters.AddMessageParameter
            {
                CustomerOrderId = customerOrder.Id,
                Subject = subject,
                Message = body,
                ToUserProfileId = toUserProfile.Id,
                Process = "RFQ",
            });

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal void GetMessageUsers(IUnitOfWork unitOfWork, CustomerOrder customerOrder, out UserProfile toUserProfile, out UserProfile fromUserProfile)
        {
            // QuoteRequested, QuoteRejected and Submitted go from the customer to the salesperson.
            // Any other status goes the other way; when called from Execute, that is only
            // QuoteProposed, because GetVerb filters out the rest.
            UserProfile customerUserProfile = customerOrder.PlacedByUserProfile;
            UserProfile salespersonUserProfile = this.GetSalespersonUserProfile(unitOfWork, customerOrder);

            if (new List<string>
            {
                "QuoteRequested",
                "QuoteRejected",
                "Submitted",
            }.Any(o => customerOrder.Status.EqualsIgnoreCase(o)))
            {
                toUserProfile = salespersonUserProfile;
                fromUserProfile = customerUserProfile;
            }
            else
            {
                toUserProfile = customerUserProfile;
                fromUserProfile = salespersonUserProfile;
            }
        }

        /// <summary>
        /// When the current user is the assigned salesperson's sales manager, the manager is the
        /// salesperson side of the message. Otherwise the assigned salesperson's profile is used,
        /// or null when the quote has no salesperson with a user profile.
        /// </summary>
        private UserProfile GetSalespersonUserProfile(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            // The current site user decides whether the sales manager stands in for the
            // salesperson. The same quote can therefore get a different sender or recipient
            // depending on who makes the update.
            Guid userProfileId = SiteContext.Current.UserProfileDto.Id;
            Salesperson salesperson = customerOrder.Salesperson;

            if (salesperson?.SalesManager?.UserProfileId != null)
            {
                if (salesperson.SalesManager.UserProfileId.Value == userProfileId)
                {
                    return unitOfWork.GetRepository<UserProfile>().Get(userProfileId);
                }
            }

            if (salesperson?.UserProfileId == null)
            {
                return null;
            }

            return unitOfWork.GetRepository<UserProfile>().Get(salesperson.UserProfileId.Value);
        }

        internal string GetVerb(CustomerOrder quote)
        {
            string verb;
            // The switch matches status text exactly, including case, unlike the case-insensitive
            // comparisons in GetMessageUsers. QuoteRejected is reported with the word declined.
            switch (quote.Status)
            {
                case "QuoteRequested":
                    verb = "requested";
                    break;
                case "QuoteProposed":
                    verb = "proposed";
                    break;
                case "QuoteRejected":
                    verb = "declined";
                    break;
                case "Submitted":
                    verb = "submitted";
                    break;
                default:
                    verb = string.Empty;
                    break;
            }

            return verb;
        }
    }
}
