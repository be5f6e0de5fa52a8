/*
 * Refuses the single-count request with InvalidVmiFunctionCall when the EnableVmi setting is off.
 * Otherwise it hands the request to the next handler unchanged.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

  [DependencyName("ValidateContext")]
  public sealed class ValidateContext : HandlerBase<AddVmiCountParameter, AddVmiCountResult>
  {
    /// <summary>
    /// Injected settings; EnableVmi is read from them on each Execute call.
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
        // Returns 500, below GetVmiBin's 600 and AddVmiCount's 700.
        return 500;
      }
    }

    public override AddVmiCountResult Execute(IUnitOfWork unitOfWork, AddVmiCountParameter parameter, AddVmiCountResult result)
    {
      if (!this.orderManagementSettings.EnableVmi)
      {
        // The error result is returned without calling NextHandler, so the chain ends here.
        return this.CreateErrorServiceResult(result, SubCode.InvalidVmiFunctionCall, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
