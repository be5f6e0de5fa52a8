/*
 * Creates and inserts a VmiCount record for each submitted count model, collects the new records
 * on result.VmiCounts and continues the chain. An empty model list is rejected first. A negative
 * count stops the loop, rolls back the unit of work's transaction, clears it and returns
 * BadRequest.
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
  using Jalnotec.Data.Entities;

  [DependencyName("AddVmiCounts")]
  public sealed class AddVmiCounts : HandlerBase<AddVmiCountCollectionParameter, AddVmiCountCollectionResult>
  {
    public override int Order
    {
      get
      {
        return 700;
      }
    }

    public override AddVmiCountCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiCountCollectionParameter parameter, AddVmiCountCollectionResult result)
    {
      if (!parameter.VmiCountModels.Any())
      {
        return this.CreateErrorServiceResult(result, SubCode.BadRequest, MessageProvider.Current.Vmi_EmptyCount_BadRequest);
      }

      bool errorFound = false;
      var repository = unitOfWork.GetRepository<VmiCount>();
      // Starts at -1 so that the first increment gives 0, which makes the error prefix zero-based.
      // A negative count in the third model yields "#2: " before the message.
      var index = -1;
      foreach (var vmiCount in parameter.VmiCountModels)
      {
        index++;
        if (vmiCount.Count < 0)
        {
          this.CreateErrorServiceResult(result, SubCode.BadRequest, $"#{index}: {MessageProvider.Current.Vmi_NegativeCount_BadRequest}");
          errorFound = true;
          break;
        }

        // Only the first model for a given product and bin pair is stored. For two models on bin 5
        // with product A and counts 3 then 7, a single record with count 3 is inserted.
        if (!result.VmiCounts.Any(x => x.ProductId == vmiCount.ProductId && x.VmiBinId == vmiCount.VmiBinId))
        {
          VmiCount vmiCountRecord = repository.Create();
          vmiCountRecord.VmiBinId = vmiCount.VmiBinId;
          vmiCountRecord.ProductId = vmiCount.ProductId;
          vmiCountRecord.Count = vmiCount.Count;
          repository.Insert(vmiCountRecord);
          result.VmiCounts.Add(vmiCountRecord);
        }
      }

      if (errorFound)
      {
        unitOfWork.RollbackTransaction();
        unitOfWork.Clear(true);
        return this.CreateErrorServiceResult(result, SubCode.BadRequest, null);
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
