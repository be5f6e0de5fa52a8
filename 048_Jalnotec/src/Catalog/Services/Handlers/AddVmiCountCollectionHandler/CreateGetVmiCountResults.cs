/*
 * Turns every VmiCount record on the result into a GetVmiCountResult through the catalog pipeline.
 * It appends these to GetVmiCountResults in the same order as the records, then continues the
 * chain. An empty VmiCounts list adds nothing and goes straight on.
 */
namespace Jalnotec.Catalog.Services.Handlers.AddVmiCountCollectionHandler
{
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Pipelines;
  using Jalnotec.Catalog.Services.Pipelines.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("CreateGetVmiCountResults")]
  public sealed class CreateGetVmiCountResults : HandlerBase<AddVmiCountCollectionParameter, AddVmiCountCollectionResult>
  {
    private ICatalogPipeline catalogPipeline;

    public CreateGetVmiCountResults(ICatalogPipeline catalogPipeline)
    {
      this.catalogPipeline = catalogPipeline;
    }

    public override int Order
    {
      get
      {
        // Returns 900, above AddVmiCounts' 700, the handler that fills the VmiCounts list read
        // below.
        return 900;
      }
    }

    public override AddVmiCountCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiCountCollectionParameter parameter, AddVmiCountCollectionResult result)
    {
      foreach (var vmiCount in result.VmiCounts)
      {
        Pipelines.Results.CreateGetVmiCountResultResult countResultResult = this.catalogPipeline.CreateGetVmiCountResult(new CreateGetVmiCountResultParameter(vmiCount));
        // The first failing conversion returns that error at once. Results already appended for
        // earlier records stay in GetVmiCountResults.
        if (countResultResult.ResultCode != Core.Services.ResultCode.Success)
        {
          return this.CreateErrorServiceResult(result, countResultResult.SubCode, countResultResult.Message);
        }

        result.GetVmiCountResults.Add(countResultResult.GetVmiCountResult);
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
