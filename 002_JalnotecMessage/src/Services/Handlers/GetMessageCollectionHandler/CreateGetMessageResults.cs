/*
 * Collection step (Order 700) that turns queried messages into per-message results by calling the
 * message service once for each message. It uses MessageQuery and MessageStatusQuery from earlier
 * steps. Requests filtered by customer order, and empty queries, pass through without building
 * these results.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;

namespace Jalnotec.Message.Services.Handlers.GetMessageCollectionHandler
{
    [DependencyName("CreateGetMessageResults")]
    public sealed class CreateGetMessageResults : HandlerBase<GetMessageCollectionParameter, GetMessageCollectionResult>
    {
        private readonly IMessageService messageService;

        public CreateGetMessageResults(IMessageService messageService)
        {
            this.messageService = messageService;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetMessageCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetMessageCollectionParameter parameter,
            GetMessageCollectionResult result)
        {
            // For example, a request with CustomerOrderId set skips this step even when messages
            // matched.
            if (parameter.CustomerOrderId.HasValue || !result.MessageQuery.Any())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Both queries are materialised once. The same status list is handed to every
            // GetMessage call, so statuses are not queried again for each message.
            var messages = result.MessageQuery.ToList();
            var messageStatus = result.MessageStatusQuery.ToList();
            foreach (var message in messages)
            {
                var getMessageResult = messageService.GetMessage(new GetMessageParameter(message.Id)
                {
                    Message = message,
                    MessageStatuses = messageStatus,
                });

                // A message whose lookup does not succeed is left out of GetMessageResults without
                // stopping the loop.
                if (getMessageResult.ResultCode != ResultCode.Success)
                {
                    continue;
                }

                result.GetMessageResults.Add(getMessageResult);
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
