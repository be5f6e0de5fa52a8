/*
 * Builds the MessageDto for the message that ValidateMessage put in result.MessageObject. It marks
 * the message read from the user's MessageStatus rows and attaches the message's first audit.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Message.Services.Dtos;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;


namespace Jalnotec.Message.Services.Handlers.GetMessageHandler
{
	[DependencyName("GetMessage")]
	public sealed class GetMessage : HandlerBase<GetMessageParameter, GetMessageResult>
	{
		public override int Order
		{
			get { return 600; }
		}


		public override GetMessageResult Execute(IUnitOfWork unitOfWork, GetMessageParameter parameter, GetMessageResult result)
		{
			// Statuses handed in by the collection handler are reused; otherwise the current
			// user's rows are loaded here.
			var messageStatuses = parameter.MessageStatuses ??
								  unitOfWork.GetRepository<MessageStatus>().GetTable().Where(o => o.UserProfileId == Core.Context.SiteContext.Current.UserProfileDto.Id).ToList();

			// IsRead is false when no status row exists for this message; otherwise it is the
			// HasRead of the first matching row.
			result.MessageDto = new MessageDto(result.MessageObject)
			{
				IsRead = messageStatuses.Any(o => o.MessageId == result.MessageObject.Id) && messageStatuses.First(o => o.MessageId == result.MessageObject.Id).HasRead,

				MessageAudit = result.MessageObject.MessageAudits.FirstOrDefault()
			};

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
