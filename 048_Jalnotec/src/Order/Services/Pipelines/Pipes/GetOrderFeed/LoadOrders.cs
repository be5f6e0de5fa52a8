/*
 * Finds order history ids whose order date falls inside the look-back window and groups them by
 * the website of the matching web order. A raw SQL query joins history lines, orders, customer
 * orders and websites, optionally narrowed to one website. The rows become the website-name-to-ids
 * map that CreateHistoricalOrders walks.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.GetOrderFeed
{
  using System.Collections.ObjectModel;
  using System.Data;
  using System.Data.SqlClient;
  using System.Linq;
  using Jalnotec.Core.EntityFramework;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Order.Services.Dtos;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class LoadOrders : IPipe<GetOrderFeedParameter, GetOrderFeedResult>
  {
    public int Order => 100;

    public GetOrderFeedResult Execute(IUnitOfWork unitOfWork, GetOrderFeedParameter parameter, GetOrderFeedResult result)
    {
      // The window counts back whole months from the current UTC time, so a look-back of 3 starts
      // three months before now.
      var fromDate = System.DateTime.UtcNow.AddMonths(-1 * parameter.NumberOfMonthsToLookBack);
      // The filter text and the @websiteId parameter are added under the same condition, so the
      // SQL never names a parameter that was not supplied.
      var websiteFilter = parameter.Website is not null
        ? " AND site.Id = @websiteId"
        : string.Empty;

      var sqlParameters = new Collection<IDbDataParameter>
      {
        new SqlParameter("@fromDate", fromDate)
      };
      if (parameter.Website is not null)
      {
        sqlParameters.Add(new SqlParameter("@websiteId", parameter.Website.Id));
      }

      // PostgreSQL folds unquoted aliases to lower case: its statement quotes them.
      var quote = DbConnectionFactory.IsSqlServer ? string.Empty : "\"";
      // History orders match customer orders by web order number or by ERP order number, each only
      // when it is non-empty, so blank numbers never pair up. Joining lines keeps only orders that
      // have at least one line, and DISTINCT drops the repeated rows that the line join produces.
      var websiteOrders = unitOfWork.DataProvider.SqlQuery<WebsiteOrderDto>($@"
                        SELECT DISTINCT OrderHistoryId as {quote}OrderId{quote}, site.Name as {quote}WebsiteName{quote}
                        FROM OrderHistoryLine l
                        JOIN OrderHistory o on l.OrderHistoryId = o.Id
                        JOIN CustomerOrder co on (co.OrderNumber = o.WebOrderNumber and o.WebOrderNumber <> '' or co.ERPOrderNumber = o.ERPOrderNumber and o.ErpOrderNumber <> '')
                        JOIN WebSite site ON site.Id = co.WebSiteId
                        WHERE o.OrderDate >= @fromDate {websiteFilter}",
        sqlParameters,
        false,
        1200);
      // An order that matches customer orders on two websites appears in both lists.
      result.OrderIdsToWebsiteNameLookup = websiteOrders.GroupBy(t => t.WebsiteName).ToDictionary(t => t.Key, t => t.Select(a => a.OrderId).ToList());

      return result;
    }
  }
}
