/*
 * Add-message step (Order 700) that records who sent the message to whom, with the parameter's
 * customer order id and process. It reads the sender from the site context and reads the recipient
 * and message entity from the result left by CreateMessage.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;

namespace Jalnotec.Message.Services.Handlers.AddMessageHandler
{
    [DependencyName("CreateMessageAudit")]
    public sealed class CreateMessageAudit : HandlerBase<AddMessageParameter, AddMessageResult>
    {
        public override int Order => 700;

        public override AddMessageResult Execute(
            IUnitOfWork unitOfWork,
            AddMessageParameter parameter,
            AddMessageResult result)
        {
            var messageAudit = unitOfWork.GetRepository<Data.Entities.MessageAudit>().Create();
            messageAudit.CustomerOrderId = parameter.CustomerOrderId;
            // The sender profile is read without a null check. CreateMessage returns Forbidden
            // before this step when it is missing.
            messageAudit.FromUserProfileId = SiteContext.Current.UserProfileDto.Id;
            messageAudit.ToUserProfileId = result.ToUserProfileId;
            messageAudit.Process = parameter.Process;
            // The audit is attached to the message's collection and also inserted through its own
            // repository.
            result.MessageObject.MessageAudits.Add(messageAudit);
            unitOfWork.GetRepository<Data.Entities.MessageAudit>().Insert(messageAudit);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
