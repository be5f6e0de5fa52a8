/*
 * Runs at Order 500, before UpdateMessageStatus at 600, and supplies the message that handler
 * needs. It requires a signed-in user and loads the message by id into result.MessageObject,
 * reporting Forbidden or NotFound when either is missing.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;


namespace Jalnotec.Message.Services.Handlers.UpdateMessageHandler
{
	[DependencyName("ValidateMessage")]
	public sealed class ValidateMessage : HandlerBase<UpdateMessageParameter, UpdateMessageResult>
	{
		public override int Order
		{
			get { return 500; }
		}


		public override UpdateMessageResult Execute(IUnitOfWork unitOfWork, UpdateMessageParameter parameter, UpdateMessageResult result)
		{
			if (SiteContext.Current.UserProfileDto == null)
			{
				return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
			}

			result.MessageObject = unitOfWork.GetRepository<Data.Entities.Message>().Get(parameter.MessageId);
			if (result.MessageObject == null)
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Message: " + parameter.MessageId));
			}

			// MessageId is copied only after the message is found, so failed calls leave it at its
			// default.
			result.MessageId = parameter.MessageId;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
