/*
 * Loads the order history row named by the parameter's OrderId onto the result, as the first step,
 * whose Order the later steps read.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.CreateHistoricalOrder
{
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Data.Entities;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class LoadOrder : IPipe<CreateHistoricalOrderParameter, CreateHistoricalOrderResult>
  {
    public int Order => 100;

    public CreateHistoricalOrderResult Execute(IUnitOfWork unitOfWork, CreateHistoricalOrderParameter parameter, CreateHistoricalOrderResult result)
    {
      result.Order = unitOfWork.GetRepository<OrderHistory>().Get(parameter.OrderId);

      // An unknown id ends the pipeline here, before the steps ordered 200 and 300 dereference
      // result.Order.
      if (result.Order is null)
      {
        result.ExitPipeline = true;
      }

      return result;
    }
  }
}
