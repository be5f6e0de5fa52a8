/*
 * Builds a map from each variant product's ERP number to its style parent's ERP number, which
 * later rolls order lines up to the parent. It does nothing when rollup is off.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.GetOrderFeed
{
  using System.Linq;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Data.Entities;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class LoadChildToParentsLookup : IPipe<GetOrderFeedParameter, GetOrderFeedResult>
  {
    public int Order => 300;

    public GetOrderFeedResult Execute(IUnitOfWork unitOfWork, GetOrderFeedParameter parameter, GetOrderFeedResult result)
    {
      // With rollup off, ChildToParentsLookup is left as it was, and ProcessVariants does not read
      // it.
      if (!parameter.RollupVariantProductToParent)
      {
        return result;
      }
      // Only products that have a parent and are not discontinued are included. ToDictionary
      // throws if two of them share an ERP number.
      result.ChildToParentsLookup = unitOfWork.GetRepository<Product>().GetTableAsNoTracking()
              .Where(t => t.StyleParentId.HasValue && !t.IsDiscontinued)
              .ToDictionary(t => t.ErpNumber, t => t.StyleParent.ErpNumber);
      return result;
    }
  }
}
