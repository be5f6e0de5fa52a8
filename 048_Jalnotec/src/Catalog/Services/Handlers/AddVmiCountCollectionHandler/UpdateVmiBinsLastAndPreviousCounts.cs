/*
 * For each bin on the result that received a new count, moves its last count quantity, date and
 * user name into the previous-count fields. It then records the new count, the current time and
 * the requesting user's name as the last count. Bins with no matching count are left as they were.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountCollectionHandler
{
  using System.Linq;
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("UpdateVmiBinsLastAndPreviousCounts")]
  public sealed class UpdateVmiBinsLastAndPreviousCounts : HandlerBase<AddVmiCountCollectionParameter, AddVmiCountCollectionResult>
  {
    public override int Order
    {
      get
      {
        return 800;
      }
    }

    public override AddVmiCountCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiCountCollectionParameter parameter, AddVmiCountCollectionResult result)
    {
      foreach (var bin in result.VmiBins)
      {
        // Matching is by bin id only. If several counts target one bin, the first of them in
        // VmiCounts supplies LastCountQty.
        var count = result.VmiCounts.FirstOrDefault(x => x.VmiBinId == bin.Id);
        if (count != null)
        {
          bin.PreviousCountQty = bin.LastCountQty;
          bin.PreviousCountDate = bin.LastCountDate;
          bin.PreviousCountUserName = bin.LastCountUserName;

          bin.LastCountQty = count.Count;
          bin.LastCountDate = DateTimeProvider.Current.Now;
          bin.LastCountUserName = parameter.SiteContext.UserProfileDto.UserName;
        }
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
