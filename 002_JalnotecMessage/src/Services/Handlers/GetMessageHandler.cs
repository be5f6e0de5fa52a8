/*
 * Fetches one message by Id for the signed-in user. It returns the message as a MessageDto only if
 * its targets admit the caller, using the same website, customer, customer-type, profile and role
 * rules as the collection handler. Unlike the collection query, it does not check display dates or
 * language. A message that exists but excludes the caller gets a NotFound error, just as a missing
 * message does.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Extensions;
using Jalnotec.Message.Services.Dtos;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Message.Services.Handlers
{
    [DependencyName("GetMessageHandler")]
    public class GetMessageHandler : HandlerBase<GetMessageParameter, GetMessageResult>
    {
        /// <summary>
        /// Injected helper used for the Role target check.
        /// </summary>
        protected readonly IUserProfileUtilities UserProfileUtilities;

        public GetMessageHandler(IUserProfileUtilities userProfileUtilities)
        {
            UserProfileUtilities = userProfileUtilities;
        }

        public override int Order => 500;

        public override GetMessageResult Execute(
            IUnitOfWork unitOfWork,
            GetMessageParameter parameter,
            GetMessageResult result)
        {
            var currentUserProfile = Core.Context.SiteContext.Current.UserProfile;
            if (currentUserProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotAuthorized, MessageProvider.Current.Forbidden);
            }

            var currentAccount = Core.Context.SiteContext.Current.BillTo;
            var currentWebsite = Core.Context.SiteContext.Current.WebsiteDto;
            // SingleOrDefault yields null when no message has this Id; audits and targets are
            // expanded because the checks and the DTO read them.
            var message = unitOfWork.GetRepository<Data.Entities.Message>().GetTable().Expand(m => m.MessageAudits).Expand(m => m.MessageTargets).SingleOrDefault(m => m.Id == parameter.MessageId);

            if (message == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, (object)("Message: " + (object) parameter.MessageId)));
            }

            // Any single target type that excludes the caller rejects the message; types the
            // message lacks don't count.
            if (this.MessageShouldBeRemoved(message, "WebSite", currentWebsite.Id.ToString()) || 
                this.MessageShouldBeRemoved(message, "Customer", currentAccount.Id.ToString()) ||
                this.MessageShouldBeRemoved(message, "CustomerType", currentAccount.CustomerType) ||
                this.MessageShouldBeRemoved(message, "UserProfile", currentUserProfile.Id.ToString()))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, (object)"Message"));
            }

            // Role targets pass when the caller holds at least one listed role; without Role
            // targets, this check does nothing.
            if (message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase("Role")) && 
                !message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase("Role") && this.UserProfileUtilities.HasRole(o.TargetKey, currentUserProfile.UserName)))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, (object)"Message"));
            }

            // All of the caller's status rows are loaded and then matched to this message in
            // memory.
            var messageStatus = unitOfWork.GetRepository<MessageStatus>().GetTable().Where(o => o.UserProfileId == currentUserProfile.Id).ToList();
            // The message is unread unless a status row exists and the first one has HasRead set;
            // MessageAudit is the first expanded audit, or null when there is none.
            result.MessageDto = new MessageDto(message)
            {
                IsRead = messageStatus.Any(ms => ms.MessageId == message.Id) && messageStatus.First(ms => ms.MessageId == message.Id).HasRead,
                MessageAudit = message.MessageAudits.FirstOrDefault()
            };

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns true only when the type is present and no target of that type has this key,
        /// comparing both without regard to case.
        /// </summary>
        protected virtual bool MessageShouldBeRemoved(Data.Entities.Message message, string targetType, string targetKey) => message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase(targetType)) && !message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase(targetType) && o.TargetKey.EqualsIgnoreCase(targetKey));
    }
}
