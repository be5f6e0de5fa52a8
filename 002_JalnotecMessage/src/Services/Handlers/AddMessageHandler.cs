/*
 * Creates a message from the signed-in user to one recipient profile. It attaches a UserProfile
 * target, a status row for the recipient, and an audit row that ties the message to a customer
 * order and process. It then inserts the message and passes the result on to the next handler.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Context;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;

namespace Jalnotec.Message.Services.Handlers
{
    [DependencyName("AddMessageHandler")]
    public class AddMessageHandler : HandlerBase<AddMessageParameter, AddMessageResult>
    {
        public override int Order => 500;

        public override AddMessageResult Execute(IUnitOfWork unitOfWork, AddMessageParameter parameter, AddMessageResult result)
        {
            // Anonymous callers get a not-authorized result, and the next handler is never called.
            if (SiteContext.Current.UserProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotAuthorized, MessageProvider.Current.Forbidden);
            }

            var messageRepository = unitOfWork.GetRepository<Data.Entities.Message>();
            var message = messageRepository.Create();

            // The message takes the current site language; the collection handler only lists
            // messages whose LanguageId equals the caller's language.
            message.LanguageId = new Guid?(SiteContext.Current.LanguageDto.Id);

            message.Subject = parameter.Subject;
            message.Body = parameter.Message;

            var target = unitOfWork.GetRepository<MessageTarget>().Create();
            target.TargetType = "UserProfile";
            // The key is the recipient Id as a string, the same form the read handlers compare
            // against the caller's Id.ToString().
            target.TargetKey = parameter.ToUserProfile.Id.ToString();
            message.MessageTargets.Add(target);

            var messageStatus = unitOfWork.GetRepository<MessageStatus>().Create();
            // Gives the recipient a status row for this message, keyed by their profile Id as the
            // read and update handlers expect.
            messageStatus.UserProfileId = parameter.ToUserProfile.Id;
            message.MessageStatuses.Add(messageStatus);

            var messageAudit = unitOfWork.GetRepository<MessageAudit>().Create();
            messageAudit.CustomerOrderId = new Guid?(parameter.CustomerOrder.Id);
            messageAudit.FromUserProfileId = new Guid?(SiteContext.Current.UserProfile.Id);
            messageAudit.ToUserProfileId = new Guid?(parameter.ToUserProfile.Id);
            messageAudit.Process = parameter.Process;
            message.MessageAudits.Add(messageAudit);

            // Only the message is passed to Insert; the target, status and audit rows are attached
            // solely through its collections.
            messageRepository.Insert(message);

            // Later handlers and the caller reach the new entity through MessageObject.
            result.MessageObject = message;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
