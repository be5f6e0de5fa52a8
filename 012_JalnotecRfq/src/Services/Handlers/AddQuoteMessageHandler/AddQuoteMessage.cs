/*
 * Sends a message about a quote and records an audit entry for it. The quote is loaded by QuoteId,
 * the recipient is the given user profile or else the quote's initiating user, and the message
 * service stores the message under the RFQ process. A missing recipient or a failed send returns
 * an error result at once without calling the next handler; otherwise MessageAudit is filled in
 * and the chain continues.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Message.Services;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Handlers.AddQuoteMessageHandler;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using System;

namespace Jalnotec.Rfq.Services.Handlers.AddQuoteMessageHandler
{
    [DependencyName(nameof(AddQuoteMessage))]
    [Obsolete("Use AddMessageHandler instead")]
    public sealed class AddQuoteMessage : HandlerBase<AddMessageParameter, AddMessageResult>
    {
        private readonly IMessageService messageService;

        public AddQuoteMessage(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override AddMessageResult Execute(IUnitOfWork unitOfWork, AddMessageParameter parameter, AddMessageResult result)
        {
            var quote = unitOfWork.GetRepository<CustomerOrder>().Get(parameter.QuoteId);

            var toUserProfile = parameter.ToUserProfile;
            if (toUserProfile == null)
            {
                if (quote.InitiatedByUserProfileId.HasValue)
                {
                    // If the quote has no initiator and no recipient was given, toUserProfile
                    // stays null and an error is returned below.
                    toUserProfile = unitOfWork.GetRepository<UserProfile>().Get(quote.InitiatedByUserProfileId.Value);
                }
            }

            if (toUserProfile == null)
            {
                // Returning here ends the chain, so later handlers do not run and this handler
                // leaves MessageAudit unset.
                return CreateErrorServiceResult<AddMessageResult>(result, SubCode.NotFound, "No recipient was given and the quote has no initiating user.");
            }

            // Only a null Subject falls back to the default: for OrderNumber Q100 it becomes
            // "Quote Q100 communication", while an empty string is sent as given.
            var messageResult = messageService.AddMessage(new Jalnotec.Message.Services.Parameters.AddMessageParameter
            {
                CustomerOrderId = quote.Id,
                Process = "RFQ",
                Subject = parameter.Subject ?? $"Quote {quote.OrderNumber} communication",
                Message = parameter.Message,
                ToUserProfileId = toUserProfile.Id,
            });

            // The message service's sub-code and text are copied into this result so the caller
            // sees why the send failed.
            if (messageResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<AddMessageResult>(result, messageResult.SubCode, messageResult.Message);
            }

            // DisplayName comes from the current site user, who is the sender, not from
            // toUserProfile; Body is the text from the parameter.
            result.MessageAudit = new RfqMessageDto()
            {
                CreatedDate = messageResult.MessageDto.DateToDisplay,
                Body = parameter.Message,
                DisplayName = Jalnotec.Core.Context.SiteContext.Current.UserProfileDto.GetDisplayName(),
            };


            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
