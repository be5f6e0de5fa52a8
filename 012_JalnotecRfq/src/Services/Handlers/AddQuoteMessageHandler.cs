/*
 * Adds a message to a quote and returns an audit entry for it. It loads the quote's order by id,
 * picks a recipient and a default subject, and passes them to the message service under the "RFQ"
 * process. The audit entry's sender name comes from the current site user, and then the next
 * handler runs.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Message.Services;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Handlers.Interfaces;
    using Jalnotec.Rfq.Services.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Context;

    [DependencyName("AddQuoteMessageHandler")]
    public class AddQuoteMessageHandler : HandlerBase<AddMessageParameter, AddMessageResult>
    {
        protected readonly IMessageService MessageService;
        protected readonly IQuoteHelper QuoteHelper;

        public AddQuoteMessageHandler(IMessageService messageService, IQuoteHelper quoteHelper)
        {
            this.MessageService = messageService;
            this.QuoteHelper = quoteHelper;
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
            // Single throws when no order, or more than one, has this id, so an unknown QuoteId
            // stops the handler before any message is added.
            var customerOrder = unitOfWork.GetRepository<CustomerOrder>().GetTable().Single(m => m.Id == parameter.QuoteId);
			var senderUser = SiteContext.Current.UserProfile;
	        var toUser = parameter.ToUserProfile;

			// When the caller names no recipient, the user who started the order is used; if that
			// id is also null, toUser stays null.
			if (toUser == null)
	        {

		        if (customerOrder.InitiatedByUserProfileId != null)
		        {
					toUser = unitOfWork.GetRepository<UserProfile>().Get((Guid)customerOrder.InitiatedByUserProfileId); 
				}
	        }

	        // Example: with no subject and order number Q100, the subject becomes "Quote Q100
	        // communication".
	        var subject = parameter.Subject ?? ("Quote " + customerOrder.OrderNumber + " communication");

			MessageService.AddMessage(new Jalnotec.Message.Services.Parameters.AddMessageParameter
            {
                CustomerOrder = customerOrder,
                Process = "RFQ",
                Subject = subject,
                Message = parameter.Message,
                ToUserProfile = toUser
            });

            result.MessageAudit = new GetRfqMessageResult
            {
                CreatedDate = DateTimeOffset.UtcNow,
                Body = parameter.Message,
                DisplayName = QuoteHelper.GetDisplayName(senderUser)
            };
         
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
