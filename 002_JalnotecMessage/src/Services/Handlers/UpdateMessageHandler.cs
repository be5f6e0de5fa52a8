/*
 * Sets the signed-in user's read flag on one message, creating that user's status row the first
 * time. It reports the message Id and the new flag in the result, marks success and continues the
 * handler chain.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;
using Jalnotec.Core.Context;

namespace Jalnotec.Message.Services.Handlers
{
    [DependencyName("UpdateMessageHandler")]
    public class UpdateMessageHandler : HandlerBase<UpdateMessageParameter, UpdateMessageResult>
    {
        public override int Order => 500;

        public override UpdateMessageResult Execute(
            IUnitOfWork unitOfWork,
            UpdateMessageParameter parameter,
            UpdateMessageResult result)
        {
            var currentUserProfile = SiteContext.Current.UserProfile;
            if (currentUserProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotAuthorized, MessageProvider.Current.Forbidden);
            }

            // Get looks the message up by Id, and a null result ends with NotFound.
            var message = unitOfWork.GetRepository<Data.Entities.Message>().Get(parameter.MessageId);
            if (message == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, (object)("Message: " + (object)parameter.MessageId)));
            }

            // MessageId is echoed even when IsRead is absent; in that case nothing changes, and
            // this handler leaves HasRead unassigned.
            result.MessageId = parameter.MessageId;
            if (parameter.IsRead.HasValue)
            {
                var repository = unitOfWork.GetRepository<MessageStatus>();
                // Status rows are per message and per user, so the lookup keys on both, and only
                // the first match is used.
                var messageStatus = repository.GetTable().FirstOrDefault(o => o.MessageId == message.Id && o.UserProfileId == currentUserProfile.Id);
                // On this user's first change to the message, a new row is created and inserted;
                // its flag is then set below, just as for a found row.
                if (messageStatus == null)
                {
                    messageStatus = repository.Create();
                    messageStatus.MessageId = message.Id;
                    messageStatus.UserProfileId = currentUserProfile.Id;
                    repository.Insert(messageStatus);
                }

                // Assigned on both new and found rows, so false marks a message unread again.
                messageStatus.HasRead = parameter.IsRead.Value;
                result.HasRead = new bool?(messageStatus.HasRead);
            }

            // Success is set explicitly before the chain continues.
            result.ResultCode = ResultCode.Success;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
