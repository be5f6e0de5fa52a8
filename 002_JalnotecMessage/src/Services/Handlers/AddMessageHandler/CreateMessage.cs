/*
 * First step of the add-message chain (Order 500). It needs a signed-in sender and looks up the
 * recipient, then saves a new message in the current language. It puts the recipient id, the
 * message entity and a DTO on the result. CreateMessageTarget (600) and CreateMessageAudit (700)
 * read the recipient id and message entity from that result, so this step must run before them.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Message.Services.Dtos;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;
using System.Linq;
using Jalnotec.Data.Entities.Extensions;

namespace Jalnotec.Message.Services.Handlers.AddMessageHandler
{
    [DependencyName("CreateMessage")]
    public sealed class CreateMessage : HandlerBase<AddMessageParameter, AddMessageResult>
    {
        public override int Order => 500;

        public override AddMessageResult Execute(
            IUnitOfWork unitOfWork,
            AddMessageParameter parameter,
            AddMessageResult result)
        {
            var fromUserProfileDto = SiteContext.Current.UserProfileDto;
            if (fromUserProfileDto == null)
            {
                // Without a current user profile the chain stops here with Forbidden and no later
                // handler runs.
                return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // A profile matches if either the id or the user name matches, and the first match is
            // used.
            var toUserProfile = unitOfWork.GetRepository<Data.Entities.UserProfile>().GetTable().FirstOrDefault(o => o.Id == parameter.ToUserProfileId || o.UserName == parameter.ToUserProfileName);
            if (toUserProfile == null)
            {
                return CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, $"User with id={parameter.ToUserProfileId}"));
            }

            result.ToUserProfileId = toUserProfile.Id;

            var messageRepo = unitOfWork.GetRepository<Data.Entities.Message>();
            var message = messageRepo.Create();
            message.LanguageId = SiteContext.Current.LanguageDto.Id;
            message.Subject = parameter.Subject;
            message.Body = parameter.Message;
            messageRepo.Insert(message);

            unitOfWork.Save();

            result.MessageObject = message;
            // DisplayName comes from the sender's profile, not the recipient's.
            result.MessageDto = new MessageDto(message){DisplayName = fromUserProfileDto.GetDisplayName()};

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
