/*
 * Rejects the count-collection request with an InvalidVmiFunctionCall error when VMI is disabled
 * in the order-management settings. Otherwise it passes the request on untouched.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountCollectionHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

  [DependencyName("ValidateContext")]
  public sealed class ValidateContext : HandlerBase<AddVmiCountCollectionParameter, AddVmiCountCollectionResult>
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
        // Returns 500, lower than GetVmiBins' 600 and AddVmiCounts' 700 in this handler group.
        return 500;
      }
    }

    public override AddVmiCountCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiCountCollectionParameter parameter, AddVmiCountCollectionResult result)
    {
      if (!this.orderManagementSettings.EnableVmi)
      {
        // Returning here skips NextHandler, so no later handler in the chain runs for the request.
        return this.CreateErrorServiceResult(result, Core.Services.SubCode.InvalidVmiFunctionCall, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
