/*
 * Stores the current user's read flag for the message that ValidateMessage loaded. The first time,
 * it creates the user's MessageStatus row for that message, and it returns the stored flag in
 * result.HasRead.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;


namespace Jalnotec.Message.Services.Handlers.UpdateMessageHandler
{
	[DependencyName("UpdateMessageStatus")]
	public sealed class UpdateMessageStatus : HandlerBase<UpdateMessageParameter, UpdateMessageResult>
	{
		public override int Order
		{
			get { return 600; }
		}


		public override UpdateMessageResult Execute(IUnitOfWork unitOfWork, UpdateMessageParameter parameter, UpdateMessageResult result)
		{
			// A null IsRead leaves every status row untouched and result.HasRead null.
			if (!parameter.IsRead.HasValue)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var userProfile = SiteContext.Current.UserProfileDto;
			var repository = unitOfWork.GetRepository<MessageStatus>();
			var messageStatus = repository.GetTable().FirstOrDefault(o => o.MessageId == result.MessageObject.Id && o.UserProfileId == userProfile.Id);
			// With no row yet for this message and user, a new one is created and inserted; the
			// flag is then set the same way as on an existing row.
			if (messageStatus == null)
			{
				messageStatus = repository.Create();
				messageStatus.MessageId = result.MessageObject.Id;
				messageStatus.UserProfileId = userProfile.Id;
				repository.Insert(messageStatus);
			}

			messageStatus.HasRead = parameter.IsRead.Value;

			result.HasRead = messageStatus.HasRead;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
