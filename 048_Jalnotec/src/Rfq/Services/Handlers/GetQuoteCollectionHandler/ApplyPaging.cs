/*
 * Pages the quote collection that earlier steps placed in the result, before handing on to the
 * next handler.
 */
namespace Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler
{
  using System.Linq;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Data.Entities;
  using Jalnotec.Rfq.Services.Parameters;
  using Jalnotec.Rfq.Services.Results;

  [DependencyName(nameof(ApplyPaging))]
  public sealed class ApplyPaging : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
  {
    /// <summary>
    /// Order 900 sets its place in the chain relative to the handlers that build the collection.
    /// </summary>
    public override int Order => 900;

    public override GetQuoteCollectionResult Execute(
      IUnitOfWork unitOfWork,
      GetQuoteCollectionParameter parameter,
      GetQuoteCollectionResult result)
    {
      // The list is already in memory, so paging runs over it in memory and ToList stores the page
      // back as a list.
      result.QuoteCollection = this.ApplyPaging(unitOfWork, parameter, result, result.QuoteCollection.AsQueryable()).ToList();
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
