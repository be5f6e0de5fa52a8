/*
 * Posts an RFQ message about a quote's status, as the step with Order 1100 in the update-quote
 * handler chain. It reads the quote that an earlier handler put in result.GetQuoteResult and turns
 * the quote's stored status into a past-tense verb. It then picks sender and recipient between the
 * user who placed the quote and the sales side, and sends the message through the message service
 * with Process "RFQ". A missing quote or placer is an error. Every other early exit passes control
 * to the next handler unchanged, so a quote with an unknown status or a missing party simply gets
 * no message.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Data.Entities;
    using Jalnotec.Message.Services;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;
    using Jalnotec.Rfq.WebsiteFramework;

    [DependencyName(nameof(AddMessage))]
    public sealed class AddMessage : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly IMessageService messageService;

        public AddMessage(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        public override int Order => 1100;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // With no requested status nothing is sent. Note that the verb below comes from the
            // quote's stored status, not from parameter.Status.
            if (parameter.Status.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var quote = result.GetQuoteResult.Cart;
            // A null quote, or a quote with no placing user, is an error rather than a skip,
            // because the placer is always one of the two parties of the message.
            if (quote?.PlacedByUserProfile == null)
            {
                return this.CreateErrorServiceResult<UpdateQuoteResult>(
                    result,
                    RfqSubCode.RfqCartNotFound,
                    MessageProvider.Current.Rfq_OrderNotFound);
            }

            // GetVerb matches the status with exact case, so a status stored in other casing
            // yields an empty verb and ends in the skip below.
            var verb = GetVerb(quote);

            if (verb.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            UserProfile toUserProfile = null;
            UserProfile fromUserProfile = null;

            GetMessageUsers(unitOfWork, quote, out toUserProfile, out fromUserProfile);

            // The sales side is null when the quote has no salesperson with a user profile and the
            // current user is not that salesperson's sales manager.
            if (toUserProfile == null || fromUserProfile == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // For order number 1042 with status QuoteProposed this gives "Quote number 1042 has
            // been proposed.".
            var subject = "Quote number " + quote.OrderNumber + " has been " + verb + ".";
            var message = "Quote " + verb + " by " + fromUserProfile.UserName + ".";

            // The recipient's HasRfqUpdates flag is raised for every status except Submitted,
            // compared ignoring case.
            if (!quote.Status.Equals("Submitted", StringComparison.OrdinalIgnoreCase))
            {
                toUserProfile.HasRfqUpdates = true;
            }

            messageService.AddMessage(new AddMessageParameter()
            {
                CustomerOrderId = quote.Id,
                Subject = subject,
                Message = message,
                ToUserProfileId = toUserProfile.Id,
                Process = "RFQ"
            });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Sets the direction of the message. For QuoteRequested, QuoteRejected and Submitted (any
        /// casing), the placer writes to the sales side. For any other status, which when called
        /// from Execute can only be QuoteProposed, the sales side writes to the placer. Either out
        /// value may be null, which Execute treats as a reason to skip.
        /// </summary>
        internal void GetMessageUsers(IUnitOfWork unitOfWork, CustomerOrder customerOrder, out UserProfile toUserProfile, out UserProfile fromUserProfile)
        {
            var placedByUserProfile = customerOrder.PlacedByUserProfile;
            var salesperson = GetSalespersonUserProfile(unitOfWork, customerOrder);

            var statuses = new List<string>
            {
                "QuoteRequested",
                "QuoteRejected",
                "Submitted"
            };

            if (statuses.Any(o => customerOrder.Status.EqualsIgnoreCase(o)))
            {
                toUserProfile = salesperson;
                fromUserProfile = placedByUserProfile;
            }
            else
            {
                toUserProfile = placedByUserProfile;
                fromUserProfile = salesperson;
            }
        }

        /// <summary>
        /// When the current user is the salesperson's sales manager, that manager stands in as the
        /// sales side. Otherwise the quote's own salesperson is used, or null when none is
        /// assigned with a user profile.
        /// </summary>
        private UserProfile GetSalespersonUserProfile(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            var userId = SiteContext.Current.UserProfileDto.Id;
            var salesperson = customerOrder.Salesperson;

            // False when there is no salesperson, no sales manager, or the manager has no user
            // profile id.
            if (salesperson?.SalesManager?.UserProfileId.HasValue ?? false)
            {
                if (salesperson.SalesManager.UserProfileId.Value == userId)
                {
                    // The current user's own profile is loaded, so a sales manager acting on the
                    // quote becomes the sales party in place of the salesperson.
                    return unitOfWork.GetRepository<UserProfile>().Get(userId);
                }
            }

            if (salesperson?.UserProfileId == null)
            {
                return null;
            }

            return unitOfWork.GetRepository<UserProfile>().Get(salesperson.UserProfileId.Value);
        }

        /// <summary>
        /// Maps the stored status to the word used in the subject and message, with QuoteRejected
        /// read as "declined". Any other status, including JobAccepted, gives an empty string,
        /// which makes Execute skip.
        /// </summary>
        internal string GetVerb(CustomerOrder quote)
        {
            switch (quote.Status)
            {
                case "QuoteRequested":
                    return "requested";
                case "QuoteProposed":
                    return "proposed";
                case "QuoteRejected":
                    return "declined";
                case "Submitted":
                    return "submitted";
                default:
                    return string.Empty;
            }
        }
    }
}
