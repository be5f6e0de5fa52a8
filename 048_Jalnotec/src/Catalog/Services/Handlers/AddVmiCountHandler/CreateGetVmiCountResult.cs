/*
 * Converts the single VmiCount record on the result into a GetVmiCountResult through the catalog
 * pipeline, stores it on the result and continues the chain. A pipeline failure returns the
 * pipeline's sub-code and message as the error.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Pipelines;
  using Jalnotec.Catalog.Services.Pipelines.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("CreateGetVmiCountResult")]
  public sealed class CreateGetVmiCountResult : HandlerBase<AddVmiCountParameter, AddVmiCountResult>
  {
    private ICatalogPipeline catalogPipeline;

    public CreateGetVmiCountResult(ICatalogPipeline catalogPipeline)
    {
      this.catalogPipeline = catalogPipeline;
    }

    public override int Order
    {
      get
      {
        // Returns 900, above AddVmiCount's 700, the handler that assigns the result.VmiCount read
        // below.
        return 900;
      }
    }

    public override AddVmiCountResult Execute(IUnitOfWork unitOfWork, AddVmiCountParameter parameter, AddVmiCountResult result)
    {
      Pipelines.Results.CreateGetVmiCountResultResult vmiCountResultResult = this.catalogPipeline.CreateGetVmiCountResult(new CreateGetVmiCountResultParameter(result.VmiCount));
      if (vmiCountResultResult.ResultCode != Core.Services.ResultCode.Success)
      {
        // On failure GetVmiCountResult stays unset and the chain stops here.
        return this.CreateErrorServiceResult(result, vmiCountResultResult.SubCode, vmiCountResultResult.Message);
      }

      result.GetVmiCountResult = vmiCountResultResult.GetVmiCountResult;

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
