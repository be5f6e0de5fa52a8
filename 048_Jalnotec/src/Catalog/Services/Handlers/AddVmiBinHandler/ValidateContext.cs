/*
 * Stops the add-bin request with an InvalidVmiFunctionCall error when VMI is switched off in the
 * order-management settings. Otherwise it passes the request on unchanged.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

  [DependencyName("ValidateContext")]
  public sealed class ValidateContext : HandlerBase<AddVmiBinParameter, AddVmiBinResult>
  {
    /// <summary>
    /// Settings injected through the constructor; EnableVmi is read from them on each Execute call
    /// rather than copied at construction.
    /// </summary>
    private OrderManagementGeneralSettings orderManagementSettings;

    public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
    {
      this.orderManagementSettings = orderManagementSettings;
    }

    public override int Order
    {
      get
      {
        // Returns 400, lower than GetVmiLocation's 500 and GetProduct's 600.
        return 400;
      }
    }

    public override AddVmiBinResult Execute(IUnitOfWork unitOfWork, AddVmiBinParameter parameter, AddVmiBinResult result)
    {
      if (!this.orderManagementSettings.EnableVmi)
      {
        return this.CreateErrorServiceResult(result, Core.Services.SubCode.InvalidVmiFunctionCall, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
