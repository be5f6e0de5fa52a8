/*
 * Looks up the VMI location given by VmiLocationId, copies it onto the result and continues the
 * chain. A service failure passes the service's own sub-code and message through. A successful
 * call that finds no location becomes an EntityNotFound error.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("GetVmiLocation")]
  public sealed class GetVmiLocation : HandlerBase<AddVmiBinParameter, AddVmiBinResult>
  {
    private IVmiLocationService vmiLocationService;

    public GetVmiLocation(IVmiLocationService vmiLocationService)
    {
      this.vmiLocationService = vmiLocationService;
    }

    public override int Order
    {
      get
      {
        // Returns 500, above ValidateContext's 400 and below GetProduct's 600 among the AddVmiBin
        // handlers.
        return 500;
      }
    }

    public override AddVmiBinResult Execute(IUnitOfWork unitOfWork, AddVmiBinParameter parameter, AddVmiBinResult result)
    {
      GetVmiLocationResult getVmiLocationResult = this.vmiLocationService.GetVmiLocation(new GetVmiLocationParameter(parameter.VmiLocationId));
      if (getVmiLocationResult.ResultCode != ResultCode.Success)
      {
        // The error result is returned without calling NextHandler, so no handler after this one
        // runs for the request.
        return this.CreateErrorServiceResult(result, getVmiLocationResult.SubCode, getVmiLocationResult.Message);
      }

      if (getVmiLocationResult.VmiLocation == null)
      {
        return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
      }

      result.VmiLocation = getVmiLocationResult.VmiLocation;

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
