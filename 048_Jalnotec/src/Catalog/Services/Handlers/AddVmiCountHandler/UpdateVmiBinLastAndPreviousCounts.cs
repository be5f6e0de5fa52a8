/*
 * Rolls the loaded bin's last count into its previous-count fields. It then records the count just
 * created, the current time and the requesting user's name as the new last count, and continues
 * the chain.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("UpdateVmiBinLastAndPreviousCounts")]
  public sealed class UpdateVmiBinLastAndPreviousCounts : HandlerBase<AddVmiCountParameter, AddVmiCountResult>
  {
    public override int Order
    {
      get
      {
        return 800;
      }
    }

    public override AddVmiCountResult Execute(IUnitOfWork unitOfWork, AddVmiCountParameter parameter, AddVmiCountResult result)
    {
      // The previous fields must be copied before the last fields are overwritten. A bin last
      // counted at 12 and now counted at 15 ends with previous 12 and last 15.
      result.VmiBin.PreviousCountQty = result.VmiBin.LastCountQty;
      result.VmiBin.PreviousCountDate = result.VmiBin.LastCountDate;
      result.VmiBin.PreviousCountUserName = result.VmiBin.LastCountUserName;

      result.VmiBin.LastCountQty = result.VmiCount.Count;
      result.VmiBin.LastCountDate = DateTimeProvider.Current.Now;
      result.VmiBin.LastCountUserName = parameter.SiteContext.UserProfileDto.UserName;

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
