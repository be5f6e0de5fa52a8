/*
 * Exposes the four message operations: list, get, add and update. Each one asks the handler
 * factory for the handler that matches its parameter and result types, then runs it with a unit of
 * work from the base class's factory. Every operation carries the [Transaction] attribute.
 */
namespace Jalnotec.Message.Services
{
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Message.Services.Parameters;
  using Jalnotec.Message.Services.Results;

  public class MessageService : ServiceBase, IMessageService
  {
    /// <summary>
    /// Set once in the constructor and used to look up handlers by their closed
    /// IHandler&lt;TParameter, TResult&gt; type.
    /// </summary>
    private readonly IHandlerFactory handlerFactory;

    public MessageService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
      : base(unitOfWorkFactory)
    {
      this.handlerFactory = handlerFactory;
    }

    [Transaction]
    public GetMessageCollectionResult GetMessageCollection(GetMessageCollectionParameter parameter)
    {
      // A new, empty result is made on every call, and the handler fills it and returns it, so no
      // result state is kept in this service between calls.
      return this.handlerFactory.GetHandler<IHandler<GetMessageCollectionParameter, GetMessageCollectionResult>>()
        .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetMessageCollectionResult());
    }

    [Transaction]
    public GetMessageResult GetMessage(GetMessageParameter parameter)
    {
      return this.handlerFactory.GetHandler<IHandler<GetMessageParameter, GetMessageResult>>()
        .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetMessageResult());
    }

    [Transaction]
    public AddMessageResult AddMessage(AddMessageParameter parameter)
    {
      return this.handlerFactory.GetHandler<IHandler<AddMessageParameter, AddMessageResult>>()
        .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddMessageResult());
    }

    [Transaction]
    public UpdateMessageResult UpdateMessage(UpdateMessageParameter parameter)
    {
      return this.handlerFactory.GetHandler<IHandler<UpdateMessageParameter, UpdateMessageResult>>()
        .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateMessageResult());
    }
  }
}
