/*
 * Serves as the entry point of the message module. Each of its four operations gets from the
 * handler factory the handler chain for its parameter and result types. It then runs that chain
 * with a unit of work and a new, empty result. The handlers share that result and unit of work,
 * and the service itself holds no message logic.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;


namespace Jalnotec.Message.Services
{
	public class MessageService : ServiceBase, IMessageService
	{
		private readonly IHandlerFactory handlerFactory;

		public MessageService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory) : base(unitOfWorkFactory)
		{
			this.handlerFactory = handlerFactory;
		}

		/// <summary>
		/// GetMessagesForCustomerOrder calls GetMessage once per message while this call is still
		/// running.
		/// </summary>
		[Transaction]
		public GetMessageCollectionResult GetMessageCollection(GetMessageCollectionParameter parameter)
		{
			return this.handlerFactory.GetHandler<IHandler<GetMessageCollectionParameter, GetMessageCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetMessageCollectionResult());
		}

		[Transaction]
		public GetMessageResult GetMessage(GetMessageParameter parameter)
		{
			return this.handlerFactory.GetHandler<IHandler<GetMessageParameter, GetMessageResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetMessageResult());
		}

		[Transaction]
		public AddMessageResult AddMessage(AddMessageParameter parameter)
		{
			return this.handlerFactory.GetHandler<IHandler<AddMessageParameter, AddMessageResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddMessageResult());
		}

		[Transaction]
		public UpdateMessageResult UpdateMessage(UpdateMessageParameter parameter)
		{
			return this.handlerFactory.GetHandler<IHandler<UpdateMessageParameter, UpdateMessageResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateMessageResult());
		}
	}
}
