/*
 * Rejects a negative count with BadRequest. Otherwise it creates a VmiCount for the requested bin
 * with the submitted count, inserts it through the unit of work's repository, stores it on
 * result.VmiCount and continues the chain.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Data.Entities;

  [DependencyName("AddVmiCount")]
  public sealed class AddVmiCount : HandlerBase<AddVmiCountParameter, AddVmiCountResult>
  {
    public override int Order
    {
      get
      {
        return 700;
      }
    }

    public override AddVmiCountResult Execute(IUnitOfWork unitOfWork, AddVmiCountParameter parameter, AddVmiCountResult result)
    {
      if (parameter.Count < 0)
      {
        return this.CreateErrorServiceResult(result, SubCode.BadRequest, Core.Providers.MessageProvider.Current.Vmi_NegativeCount_BadRequest);
      }

      var repository = unitOfWork.GetRepository<VmiCount>();

      VmiCount vmiCount = repository.Create();
      vmiCount.VmiBinId = parameter.VmiBinId;
      // The product comes from result.VmiBin, which GetVmiBin (Order 600) sets, and not from the
      // request. The record therefore carries the bin's own product.
      vmiCount.ProductId = result.VmiBin.ProductId;
      vmiCount.Count = parameter.Count;
      repository.Insert(vmiCount);

      result.VmiCount = vmiCount;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
