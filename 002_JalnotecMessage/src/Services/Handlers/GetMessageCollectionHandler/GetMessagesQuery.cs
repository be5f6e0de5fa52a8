/*
 * Two handlers with Order 500 and 600 build the message list for the current user.
 * GetMessagesQuery sets up deferred queries for messages now on display in the site language and
 * for the user's read statuses. GetMessagesForCustomerOrder depends on those queries already being
 * set. When a customer order id is given, it checks that the user placed the order, is its
 * salesperson, or is that salesperson's manager. It then narrows the messages to that order and
 * process and builds one GetMessageResult per message through IMessageService.GetMessage. Both
 * pass the shared result on to NextHandler.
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


namespace Jalnotec.Message.Services.Handlers.GetMessageCollectionHandler
{
	[DependencyName("GetMessagesQuery")]
	public sealed class GetMessagesQuery : HandlerBase<GetMessageCollectionParameter, GetMessageCollectionResult>
	{
		/// <summary>
		/// Order 500 is lower than GetMessagesForCustomerOrder's 600, and that handler reads the
		/// queries set here.
		/// </summary>
		public override int Order
		{
			get { return 500; }
		}


		public override GetMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetMessageCollectionParameter parameter, GetMessageCollectionResult result)
		{
			// A remembered profile is accepted when nobody is signed in; with neither profile the
			// chain stops with Forbidden.
			var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
			if (userProfile == null)
			{
				return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
			}

			var language = SiteContext.Current.LanguageDto;
			// A message passes only when DateToDisplay is in the past and the current time is
			// before DateToHide, with a null DateToHide meaning it never hides, and when its
			// LanguageId matches the site language. Audits and targets are included because later
			// handlers read them.
			result.MessageQuery = unitOfWork.GetRepository<Data.Entities.Message>().GetTable()
				.Include(o => o.MessageAudits)
				.Include(o => o.MessageTargets)
				.Where(o => o.DateToDisplay < Common.Providers.DateTimeProvider.Current.Now && (!o.DateToHide.HasValue || o.DateToHide > Common.Providers.DateTimeProvider.Current.Now) && o.LanguageId == language.Id);
			// Built but not run here; GetMessagesForCustomerOrder runs it with ToList.
			result.MessageStatusQuery = unitOfWork.GetRepository<Data.Entities.MessageStatus>().GetTable().Where(o => o.UserProfileId == userProfile.Id);

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetMessagesForCustomerOrder")]
	public sealed class GetMessagesForCustomerOrder : HandlerBase<GetMessageCollectionParameter, GetMessageCollectionResult>
	{
		private readonly IMessageService messageService;

		public GetMessagesForCustomerOrder(IMessageService messageService)
		{
			this.messageService = messageService;
		}


		public override int Order
		{
			get { return 600; }
		}


		public override GetMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetMessageCollectionParameter parameter, GetMessageCollectionResult result)
		{
			// Without an order id the queries pass on unfiltered and no per-message results are
			// added.
			if (!parameter.CustomerOrderId.HasValue)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

			var customerOrder = unitOfWork.GetRepository<Data.Entities.CustomerOrder>().Get(parameter.CustomerOrderId.Value);
			if (customerOrder == null)
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "CustomerOrder"));
			}

			if (customerOrder.PlacedByUserName == null)
			{
				return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
			}

			// Access is granted on the first of three matches: the user's name equals
			// PlacedByUserName, the user is the order's salesperson, or the user is that
			// salesperson's manager. When all three fail the result is Forbidden, so a manager of
			// the salesperson passes even though the names differ.
			if (customerOrder.PlacedByUserName != userProfile.UserName)
			{
				if (customerOrder.Salesperson?.UserProfile == null || customerOrder.Salesperson.UserProfile.Id != userProfile.Id)
				{
					var managerUserProfileId = customerOrder.Salesperson?.SalesManager?.UserProfile?.Id;
					if (managerUserProfileId is null || managerUserProfileId != userProfile.Id)
					{
						return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
					}
				}
			}

			// Keeps only messages with an audit for this order whose Process equals the requested
			// one.
			result.MessageQuery = result.MessageQuery.Where(o => o.MessageAudits.Any(a => a.CustomerOrder.Id.Equals(parameter.CustomerOrderId.Value) && a.Process.Equals(parameter.Process)));
			// The statuses are loaded once and passed to every GetMessage call, so no message has
			// to query them again.
			var messageStatuses = result.MessageStatusQuery.ToList();
			foreach (var message in result.MessageQuery)
			{
				// SkipValidation makes ValidateMessage take the given Message as it is, without
				// reloading it or checking targets and roles.
				result.GetMessageResults.Add(this.messageService.GetMessage(new GetMessageParameter(message.Id) { Message = message, MessageStatuses = messageStatuses, SkipValidation = true }));
			}
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
