/*
 * Turns the order ids grouped by website into one order collection per website by running the
 * historical-order pipeline for each id. For each website the ids are split into batches of
 * BatchSize. Each batch's lines come from one GetOrderLines call, and then each id goes through
 * CreateHistoricalOrder with those lines and the customer emails. It uses the ids from the step
 * ordered 100, the emails from 200 and the child-to-parent lookup from 300, and the step ordered
 * 500 serializes what it builds.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.GetOrderFeed
{
  using System.Linq;
  using System.Threading;
  using Jalnotec.Common.Extensions;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class CreateHistoricalOrders : IPipe<GetOrderFeedParameter, GetOrderFeedResult>
  {
    private IOrderPipeline orderPipeline;

    public CreateHistoricalOrders(IOrderPipeline orderPipeline)
    {
      this.orderPipeline = orderPipeline;
    }

    public int Order => 400;

    public GetOrderFeedResult Execute(IUnitOfWork unitOfWork, GetOrderFeedParameter parameter, GetOrderFeedResult result)
    {
      var currentOrders = 0;
      // This is the total across all websites and is used only in the progress message.
      var totalOrders = result.OrderIdsToWebsiteNameLookup.SelectMany(o => o.Value).Count();
      result.WebsiteNameToOrdersLookup = new System.Collections.Generic.Dictionary<string, Jalnotec.Order.Dtos.HistoricalOnlineOrders.Orders>();

      foreach (var (websiteName, orderIds) in result.OrderIdsToWebsiteNameLookup)
      {
        var historicalOrders = new Jalnotec.Order.Dtos.HistoricalOnlineOrders.Orders();

        foreach (var orderIdBatch in orderIds.Batch(parameter.BatchSize).Select(o => o.ToList()))
        {
          // Cancellation is checked before each batch and before each order. On cancel the lookup
          // holds only the websites already finished, and the pipeline exits.
          if (parameter.CancellationToken.IsCancellationRequested)
          {
            result.ExitPipeline = true;
            return result;
          }

          // Lines are loaded once for the whole batch; each order takes its own of them.
          var orderLinesResult = this.orderPipeline.GetOrderLines(new GetOrderLinesParameter
          {
            OrderIds = orderIdBatch,
            RollupVariantProductToParent = parameter.RollupVariantProductToParent,
            ChildToParentsLookup = result.ChildToParentsLookup
          });
          PipelineHelper.VerifyResults(orderLinesResult);

          foreach (var orderId in orderIdBatch)
          {
            if (parameter.CancellationToken.IsCancellationRequested)
            {
              result.ExitPipeline = true;
              return result;
            }
            var orderIdResult = this.orderPipeline.CreateHistoricalOrder(new Parameters.CreateHistoricalOrderParameter
            {
              OrderId = orderId,
              OrderLines = orderLinesResult.OrderLines,
              CustomerEmails = result.CustomerEmails
            });
            PipelineHelper.VerifyResults(orderIdResult);

            // Orders the inner pipeline exits on, with no history row or no email, leave
            // HistoricalOrder null and are left out.
            if (orderIdResult.HistoricalOrder is not null)
            {
              historicalOrders.Order.Add(orderIdResult.HistoricalOrder);
            }
          }

          // The count grows by the full batch size, so a last partial batch overshoots and the
          // message caps it at the total. For one website of 250 ids and a batch size of 100, the
          // messages read 100, 200, then 250 rather than 300.
          currentOrders += parameter.BatchSize;
          parameter.JobLogger?.Info($"Processed {(currentOrders > totalOrders ? totalOrders : currentOrders)} of {totalOrders} orders");
        }

        // The keys come from a dictionary, so each website name occurs once and Add does not meet
        // a duplicate.
        result.WebsiteNameToOrdersLookup.Add(websiteName, historicalOrders);
      }

      return result;
    }
  }
}
