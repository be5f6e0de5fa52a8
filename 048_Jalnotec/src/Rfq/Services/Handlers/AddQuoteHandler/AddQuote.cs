/*
 * Handler that starts a quote. It calls the quote service's UpdateQuote with status
 * "QuoteRequested" and copies the resulting quote into the result. Failure ends the handler chain
 * with the service's error.
 */
namespace Jalnotec.Rfq.Services.Handlers.AddQuoteHandler
{
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Rfq.Services.Parameters;
  using Jalnotec.Rfq.Services.Results;

  [DependencyName(nameof(AddQuote))]
  public sealed class AddQuote : HandlerBase<AddQuoteParameter, AddQuoteResult>
  {
    private readonly IQuoteService quoteService;

    public AddQuote(IQuoteService quoteService)
    {
      this.quoteService = quoteService;
    }

    /// <summary>
    /// Order value 500 places this step among the chain's other handlers.
    /// </summary>
    public override int Order => 500;

    public override AddQuoteResult Execute(
      IUnitOfWork unitOfWork,
      AddQuoteParameter parameter,
      AddQuoteResult result)
    {
      Jalnotec.Rfq.Services.Results.UpdateQuoteResult quoteResult = this.quoteService.UpdateQuote(new UpdateQuoteParameter()
      {
        Status = "QuoteRequested",
        Note = parameter.Note,
        UserId = new System.Guid?(parameter.UserId),
        JobName = parameter.JobName ?? string.Empty,
        IsJobQuote = parameter.IsJobQuote
      });
      // A non-zero ResultCode copies the service's sub-code and message into an error result, and
      // the next handler is not run.
      if (quoteResult.ResultCode != 0)
        return this.CreateErrorServiceResult<AddQuoteResult>(result, quoteResult.SubCode, quoteResult.Message);
      // Later handlers can read the quote from the result.
      result.GetQuoteResult = quoteResult.GetQuoteResult;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
