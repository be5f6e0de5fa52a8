/*
 * Loads every distinct VMI bin referenced by the submitted count models in one collection call and
 * stores them on result.VmiBins. Any of the following ends the chain with BadRequest: a null or
 * empty model list, a failed call, a null bin list, or a bin count that differs from the number of
 * distinct ids.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountCollectionHandler
{
  using System.Linq;
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("GetVmiBins")]
  public sealed class GetVmiBins : HandlerBase<AddVmiCountCollectionParameter, AddVmiCountCollectionResult>
  {
    private IVmiBinService vmiBinService;

    public GetVmiBins(IVmiBinService vmiBinService)
    {
      this.vmiBinService = vmiBinService;
    }

    public override int Order
    {
      get
      {
        return 600;
      }
    }

    public override AddVmiCountCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiCountCollectionParameter parameter, AddVmiCountCollectionResult result)
    {
      if (parameter.VmiCountModels == null || parameter.VmiCountModels.Count == 0)
      {
        return this.CreateErrorServiceResult(result, SubCode.BadRequest, null);
      }

      // Duplicate ids collapse here. Models on bins 1, 1 and 2 give the list [1, 2], so exactly
      // two bins are expected back.
      var allVmiBinIds = parameter.VmiCountModels.Select(x => x.VmiBinId).Distinct().ToList();
      // PageSize equals the number of ids, so every requested bin can come back in a single page.
      var getVmiBinCollectionResult = this.vmiBinService.GetVmiBinCollection(new GetVmiBinCollectionParameter(allVmiBinIds)
      {
        PageSize = allVmiBinIds.Count
      });
      // A list shorter than the id list means some id matched no bin, which is reported as
      // Vmi_VmiBinNotFound.
      if (getVmiBinCollectionResult.ResultCode != ResultCode.Success || getVmiBinCollectionResult.VmiBins == null || getVmiBinCollectionResult.VmiBins.Count != allVmiBinIds.Count)
      {
        return this.CreateErrorServiceResult(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiBinNotFound);
      }

      result.VmiBins = getVmiBinCollectionResult.VmiBins;

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
