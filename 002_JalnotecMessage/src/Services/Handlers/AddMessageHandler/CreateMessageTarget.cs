/*
 * Add-message step (Order 600) that addresses the saved message to its one recipient. It creates a
 * target of type "UserProfile" keyed by the recipient id, plus a status row for that recipient.
 * Both are attached to the message entity from the result and inserted through their repositories.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;

namespace Jalnotec.Message.Services.Handlers.AddMessageHandler
{
    [DependencyName("CreateMessageTarget")]
    public sealed class CreateMessageTarget : HandlerBase<AddMessageParameter, AddMessageResult>
    {
        public override int Order => 600;

        public override AddMessageResult Execute(
            IUnitOfWork unitOfWork,
            AddMessageParameter parameter,
            AddMessageResult result)
        {
            var target = unitOfWork.GetRepository<Data.Entities.MessageTarget>().Create();
            target.TargetType = "UserProfile";
            // The key is the recipient id from CreateMessage's result, written as a string.
            target.TargetKey = result.ToUserProfileId.ToString();
            result.MessageObject.MessageTargets.Add(target);
            unitOfWork.GetRepository<Data.Entities.MessageTarget>().Insert(target);

            var status = unitOfWork.GetRepository<Data.Entities.MessageStatus>().Create();
            status.UserProfileId = result.ToUserProfileId;
            result.MessageObject.MessageStatuses.Add(status);
            unitOfWork.GetRepository<Data.Entities.MessageStatus>().Insert(status);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
