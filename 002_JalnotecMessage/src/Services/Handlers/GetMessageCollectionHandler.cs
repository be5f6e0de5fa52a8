/*
 * Lists the messages the signed-in user may see, limited to those currently displayable in the
 * caller's language. When a customer order is given, the list is the messages audited against that
 * order and process, and the caller must have placed the order or be its salesperson. Otherwise, a
 * message is kept only when its targets admit the caller's website, bill-to customer, customer
 * type, profile and roles. Each kept message becomes a MessageDto whose IsRead comes from the
 * caller's own status rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Message.Services.Dtos;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;

namespace Jalnotec.Message.Services.Handlers
{
    [DependencyName("GetMessageCollectionHandler")]
    public class GetMessageCollectionHandler : HandlerBase<GetMessageCollectionParameter, GetMessageCollectionResult>
    {
        /// <summary>
        /// Injected helper, used only to test whether the caller holds a role named by a Role
        /// target.
        /// </summary>
        protected readonly IUserProfileUtilities UserProfileUtilities;

        public GetMessageCollectionHandler(IUserProfileUtilities userProfileUtilities)
        {
            UserProfileUtilities = userProfileUtilities;
        }

        public override int Order => 500;

        public override GetMessageCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetMessageCollectionParameter parameter,
            GetMessageCollectionResult result)
        {
            var currentUserProfile = Core.Context.SiteContext.Current.UserProfile;
            if (currentUserProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotAuthorized, MessageProvider.Current.Forbidden);
            }

            var currentAccount = Core.Context.SiteContext.Current.BillTo;
            var currentWebsite = Core.Context.SiteContext.Current.WebsiteDto;
            var language = Core.Context.SiteContext.Current.LanguageDto;

            // This is a deferred query: DateToDisplay must already have passed, DateToHide must be
            // unset or still ahead, and the language must match. Audits and targets are expanded
            // because both branches read them after loading.
            var messages =
                unitOfWork.GetRepository<Data.Entities.Message>().GetTable().Expand(x => x.MessageAudits)
                    .Expand(x => x.MessageTargets).Where(m =>
                        m.DateToDisplay < Common.Providers.DateTimeProvider.Current.Now &&
                        (m.DateToHide == null || m.DateToHide > Common.Providers.DateTimeProvider.Current.Now) &&
                        m.LanguageId == language.Id);

            // Status rows are limited to the caller, so IsRead reflects this user's read state
            // only.
            var messageStatusQuery = unitOfWork.GetRepository<MessageStatus>().GetTable().Where(o => o.UserProfileId == currentUserProfile.Id);

            IList<MessageStatus> messageStatus;
            List<Data.Entities.Message> messageList;
            // With a CustomerOrderId, the target rules are skipped; access is decided by the order
            // instead.
            if (parameter.CustomerOrderId.HasValue)
            {
                var customerOrder = unitOfWork.GetRepository<CustomerOrder>().Get(parameter.CustomerOrderId.Value);
                if (customerOrder == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, (object)"CustomerOrder"));
                }
                // An order without a PlacedByUserName is refused outright.
                if (customerOrder.PlacedByUserName == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotAuthorized, MessageProvider.Current.Forbidden);
                }
                // The caller passes by having placed the order, or else by being the linked
                // profile of the order's salesperson.
                if (customerOrder.PlacedByUserName != currentUserProfile.UserName)
                {
                    if (customerOrder.Salesperson?.UserProfile == null || customerOrder.Salesperson.UserProfile.Id != currentUserProfile.Id)
                    {
                        return this.CreateErrorServiceResult(result, SubCode.NotAuthorized, MessageProvider.Current.Forbidden);
                    }
                }

                // Keeps messages with at least one audit for this order whose Process equals the
                // requested one, as AddMessageHandler records them.
                messages = messages.Where(m => 
                    m.MessageAudits.Any(a => a.CustomerOrder.Id.Equals(parameter.CustomerOrderId.Value) && a.Process.Equals(parameter.Process)));

                messageStatus = messageStatusQuery.ToList();
                foreach (var message in messages.ToList())
                {
                    result.MessageDtos.Add(new MessageDto(message)
                    {
                        IsRead = messageStatus.Any(ms => ms.MessageId == message.Id) && messageStatus.First(ms => ms.MessageId == message.Id).HasRead,
                        MessageAudit = message.MessageAudits.FirstOrDefault(ma => ma.MessageId == message.Id)
                    });
                }

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // With nothing visible, the chain continues with an empty MessageDtos list, and no
            // status query runs.
            if (!messages.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The list is loaded first, and the target checks below run in memory on it.
            var messageTargetMessageList = messages.ToList();
            messageList = new List<Data.Entities.Message>();
            foreach (Data.Entities.Message message in messageTargetMessageList)
            {
                // A message survives only if every target type it uses includes the caller; types
                // it lacks impose no limit, so a message with no targets reaches everyone. For
                // Role targets, holding any one listed role is enough. For example, targets
                // WebSite=A and Role=Buyer reach a Buyer on website A but not one on website B.
                if (!this.MessageShouldBeRemoved(message, "WebSite", currentWebsite.Id.ToString()) &&
                    !this.MessageShouldBeRemoved(message, "Customer", currentAccount.Id.ToString()) &&
                    !this.MessageShouldBeRemoved(message, "CustomerType", currentAccount.CustomerType) &&
                    !this.MessageShouldBeRemoved(message, "UserProfile", currentUserProfile.Id.ToString()) &&
                    !(message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase("Role")) &&
                      !message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase("Role") &&
                                                       this.UserProfileUtilities.HasRole(o.TargetKey, currentUserProfile.UserName))))
                {
                    messageList.Add(message);
                }
            }

            // The caller's status rows are loaded once and matched in memory for each kept
            // message.
            messageStatus = messageStatusQuery.ToList();
            foreach (Data.Entities.Message message in messageList)
            {
                // IsRead is true only when a status row exists for the message and the first such
                // row has HasRead set; no row means unread.
                result.MessageDtos.Add(new MessageDto(message)
                {
                    IsRead = messageStatus.Any(ms => ms.MessageId == message.Id) &&
                                     messageStatus.First(ms => ms.MessageId == message.Id).HasRead
                });
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns true when the message has a target of this type but none whose key equals
        /// targetKey, ignoring case. For example, Customer targets X and Y remove the message for
        /// customer Z but keep it for customer y.
        /// </summary>
        protected virtual bool MessageShouldBeRemoved(Data.Entities.Message message, string targetType, string targetKey) => message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase(targetType)) && !message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase(targetType) && o.TargetKey.EqualsIgnoreCase(targetKey));
    }
}
