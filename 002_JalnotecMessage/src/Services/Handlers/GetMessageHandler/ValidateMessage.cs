/*
 * Loads and checks one message before GetMessage builds its DTO. Unless validation is skipped, it
 * requires a signed-in user and loads the message with its audits and targets when none was
 * passed. It reports NotFound when the message's targets exclude the current website, bill-to
 * customer, customer type, user profile or the user's roles.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Extensions;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;


namespace Jalnotec.Message.Services.Handlers.GetMessageHandler
{
	[DependencyName("ValidateMessage")]
	public sealed class ValidateMessage : HandlerBase<GetMessageParameter, GetMessageResult>
	{
		public override int Order
		{
			get { return 500; }
		}


		public override GetMessageResult Execute(IUnitOfWork unitOfWork, GetMessageParameter parameter, GetMessageResult result)
		{
			// The caller supplies the message, so it is passed on without a signed-in check or a
			// target check, and nothing is loaded.
			if (parameter.SkipValidation)
			{
				result.MessageObject = parameter.Message;
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var userProfile = SiteContext.Current.UserProfileDto;
			if (userProfile == null)
			{
				return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
			}

			var billTo = SiteContext.Current.BillTo;
			var websiteDto = SiteContext.Current.WebsiteDto;
			var message = parameter.Message ?? unitOfWork.GetRepository<Data.Entities.Message>().GetTable().Include(o => o.MessageAudits).Include(o => o.MessageTargets).SingleOrDefault(o => o.Id == parameter.MessageId);
			if (message == null)
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Message: " + parameter.MessageId));
			}

			// Each target type is checked on its own. A message aimed at websites A and B, viewed
			// on site C, is removed, while a message with no website targets stays.
			if (this.MessageShouldBeRemoved(message, "WebSite", websiteDto.Id.ToString()) ||
				this.MessageShouldBeRemoved(message, "Customer", billTo.Id.ToString()) ||
				this.MessageShouldBeRemoved(message, "CustomerType", billTo.CustomerType) ||
				this.MessageShouldBeRemoved(message, "UserProfile", userProfile.Id.ToString()))
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Message"));
			}

			// When role targets exist, at least one of them must be a role the user holds; for
			// example, targets R1 and R2 pass for a user in R2.
			if (message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase("Role")))
			{
				if (!message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase("Role") && SiteContext.Current.IsUserInRole(o.TargetKey)))
				{
					return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Message"));
				}
			}

			result.MessageObject = message;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}


		/// <summary>
		/// True only when the message has targets of this type and none of them has this key, both
		/// compared ignoring case; a message with no targets of the type is never removed by it.
		/// </summary>
		internal bool MessageShouldBeRemoved(Data.Entities.Message message, string targetType, string targetKey)
		{
			return message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase(targetType)) && !message.MessageTargets.Any(o => o.TargetType.EqualsIgnoreCase(targetType) && o.TargetKey.EqualsIgnoreCase(targetKey));
		}
	}
}
