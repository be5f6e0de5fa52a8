/*
 * Loads the quote's RFQ conversation from the message service, keyed by the cart's Id, and turns
 * each message audit into an RfqMessageDto with a sender name. A failed service call ends this
 * step with an error result.
 */
namespace Jalnotec.Rfq.Services.Handlers.GetQuoteHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Message.Services;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName(nameof(GetMessageCollection))]
    public sealed class GetMessageCollection : HandlerBase<GetQuoteParameter, GetQuoteResult>
    {
        private readonly IMessageService messageService;

        public GetMessageCollection(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        public override int Order => 700;

        public override GetQuoteResult Execute(IUnitOfWork unitOfWork, GetQuoteParameter parameter, GetQuoteResult result)
        {
            var serviceResult = this.messageService.GetMessageCollection(new GetMessageCollectionParameter
            {
                CustomerOrderId = result.Cart.Id,
                Process = "RFQ",
            });

            // On failure the step returns the error result and does not call NextHandler here.
            if (serviceResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
            }

            result.MessageCollection = new System.Collections.Generic.List<RfqMessageDto>();
            // Only the MessageAudit of each message result is used, and messages keep the order
            // the service returned them in.
            foreach (var messageAudit in System.Linq.Enumerable.Select(serviceResult.GetMessageResults, m => m.MessageDto.MessageAudit))
            {
                var salesperson = messageAudit.FromUserProfileId.HasValue ? unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.ISalespersonRepository>().GetByUserProfile(messageAudit.FromUserProfileId.Value) : null;
                // Senders who map to a salesperson are shown by the salesperson's name; everyone
                // else is shown by the profile's display name.
                var displayName = salesperson != null ? salesperson.Name : messageAudit.FromUserProfile.GetDisplayName();

                result.MessageCollection.Add(new RfqMessageDto
                {
                    CreatedDate = messageAudit.CreatedOn,
                    Body = messageAudit.Message.Body,
                    DisplayName = displayName,
                });

            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
