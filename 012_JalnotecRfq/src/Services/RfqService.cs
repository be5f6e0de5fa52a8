/*
 * Entry points of the RFQ service. Each method resolves, from the handler factory and the
 * parameter's current context, the handler for its parameter and result type pair. It runs that
 * handler with the service's unit of work and a new empty result, and returns what the handler
 * returns. The service adds no logic of its own; behaviour such as the quote settings lookup lives
 * in the handlers.
 */
namespace Jalnotec.Rfq.Services
{
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Core.Attributes;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Quote.Services.Parameters;
  using Jalnotec.Quote.Services.Results;
  using Jalnotec.Rfq.Services.Parameters;
  using Jalnotec.Rfq.Services.Results;

  [ModuleService("RfqService", "Jalnotec.Rfq", null)]
  public class RfqService : ServiceBase, IRfqService, Jalnotec.Core.Interfaces.Dependency.IInterceptable, Jalnotec.Core.Interfaces.Dependency.IDependency
  {
    /// <summary>
    /// Shared by every method to resolve the handler for its parameter and result types.
    /// </summary>
    protected readonly IHandlerFactory HandlerFactory;

    public RfqService(IHandlerFactory handlerFactory, IUnitOfWorkFactory unitOfWorkFactory, IContextProvider contextProvider, ITranslationLocalizer translationLocalizer)
      : base(unitOfWorkFactory, contextProvider, translationLocalizer)
    {
      this.HandlerFactory = handlerFactory;
    }

    /// <summary>
    /// Every public method here carries [Transaction]; a new method added alongside should carry it
    /// too so it is treated alike.
    /// </summary>
    [Transaction]
    public GetQuoteSettingsResult GetQuoteSettings(GetQuoteSettingsParameter parameter)
    {
      IHandler<GetQuoteSettingsParameter, GetQuoteSettingsResult> handler = this.HandlerFactory.GetHandler<IHandler<GetQuoteSettingsParameter, GetQuoteSettingsResult>>(parameter.CurrentContext);
      // The result starts new, so JobQuoteEnabled is false until a handler sets it.
      return handler.Execute(this.UnitOfWork, parameter, new GetQuoteSettingsResult());
    }

    [Transaction]
    public AddQuoteResult AddQuote(AddQuoteParameter parameter)
    {
      IHandler<AddQuoteParameter, AddQuoteResult> handler = this.HandlerFactory.GetHandler<IHandler<AddQuoteParameter, AddQuoteResult>>(parameter.CurrentContext);
      // Each call gets its own empty result, but every handler in the call works on the same
      // UnitOfWork from the base service.
      return handler.Execute(this.UnitOfWork, parameter, new AddQuoteResult());
    }

    [Transaction]
    public GetQuoteCollectionResult GetQuoteCollection(GetQuoteCollectionParameter parameter)
    {
      IHandler<GetQuoteCollectionParameter, GetQuoteCollectionResult> handler = this.HandlerFactory.GetHandler<IHandler<GetQuoteCollectionParameter, GetQuoteCollectionResult>>(parameter.CurrentContext);
      return handler.Execute(this.UnitOfWork, parameter, new GetQuoteCollectionResult());
    }

    [Transaction]
    public GetQuoteResult GetQuote(GetQuoteParameter parameter)
    {
      IHandler<GetQuoteParameter, GetQuoteResult> handler = this.HandlerFactory.GetHandler<IHandler<GetQuoteParameter, GetQuoteResult>>(parameter.CurrentContext);
      // The handler fills this GetQuoteResult; quote line results are built from its
      // CartLineResults by the helpers handlers share.
      return handler.Execute(this.UnitOfWork, parameter, new GetQuoteResult());
    }

    [Transaction]
    public UpdateQuoteResult UpdateQuote(UpdateQuoteParameter parameter)
    {
      IHandler<UpdateQuoteParameter, UpdateQuoteResult> handler = this.HandlerFactory.GetHandler<IHandler<UpdateQuoteParameter, UpdateQuoteResult>>(parameter.CurrentContext);
      return handler.Execute(this.UnitOfWork, parameter, new UpdateQuoteResult());
    }

    [Transaction]
    public GetQuoteLineResult GetQuoteLine(GetQuoteLineParameter parameter)
    {
      IHandler<GetQuoteLineParameter, GetQuoteLineResult> handler = this.HandlerFactory.GetHandler<IHandler<GetQuoteLineParameter, GetQuoteLineResult>>(parameter.CurrentContext);
      // Resolved by the GetQuoteLineParameter and GetQuoteLineResult pair, as the other methods
      // are.
      return handler.Execute(this.UnitOfWork, parameter, new GetQuoteLineResult());
    }

    [Transaction]
    public UpdateQuoteLineResult UpdateQuoteLine(UpdateQuoteLineParameter parameter)
    {
      IHandler<UpdateQuoteLineParameter, UpdateQuoteLineResult> handler = this.HandlerFactory.GetHandler<IHandler<UpdateQuoteLineParameter, UpdateQuoteLineResult>>(parameter.CurrentContext);
      return handler.Execute(this.UnitOfWork, parameter, new UpdateQuoteLineResult());
    }

    /// <summary>
    /// Quote messages use the general AddMessageParameter and AddMessageResult types, so whatever
    /// handler is registered for that pair runs here.
    /// </summary>
    [Transaction]
    public AddMessageResult AddQuoteMessage(AddMessageParameter parameter)
    {
      IHandler<AddMessageParameter, AddMessageResult> handler = this.HandlerFactory.GetHandler<IHandler<AddMessageParameter, AddMessageResult>>(parameter.CurrentContext);
      return handler.Execute(this.UnitOfWork, parameter, new AddMessageResult());
    }
  }
}
