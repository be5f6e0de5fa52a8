/*
 * Fetches the VMI bin named by VmiBinId through the bin service and places it on the result. There
 * AddVmiCount reads its ProductId and UpdateVmiBinLastAndPreviousCounts updates its count fields.
 * A non-success result code ends the chain with the service's sub-code and message.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("GetVmiBin")]
  public sealed class GetVmiBin : HandlerBase<AddVmiCountParameter, AddVmiCountResult>
  {
    private IVmiBinService vmiBinService;

    public GetVmiBin(IVmiBinService vmiBinService)
    {
      this.vmiBinService = vmiBinService;
    }

    public override int Order
    {
      get
      {
        // Returns 600, above ValidateContext's 500 and below AddVmiCount's 700.
        return 600;
      }
    }

    public override AddVmiCountResult Execute(IUnitOfWork unitOfWork, AddVmiCountParameter parameter, AddVmiCountResult result)
    {
      GetVmiBinResult getVmiBinResult = this.vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
      if (getVmiBinResult.ResultCode != Core.Services.ResultCode.Success)
      {
        return this.CreateErrorServiceResult(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
      }

      result.VmiBin = getVmiBinResult.VmiBin;

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
