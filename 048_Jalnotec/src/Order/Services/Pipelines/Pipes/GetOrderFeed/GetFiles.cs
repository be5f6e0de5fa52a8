/*
 * Serializes each website's order collection to XML and wraps it as a file named after the
 * website, as the last step of the order feed.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.GetOrderFeed
{
  using System.Linq;
  using Jalnotec.Common.Helpers;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class GetFiles : IPipe<GetOrderFeedParameter, GetOrderFeedResult>
  {
    public int Order => 500;

    public GetOrderFeedResult Execute(IUnitOfWork unitOfWork, GetOrderFeedParameter parameter, GetOrderFeedResult result)
    {
      var xmlHelper = new XmlHelper();

      // There is one file per lookup entry, so a website named Main gives
      // Main_Historical_Orders.xml, and an empty lookup gives an empty list.
      result.Files = result.WebsiteNameToOrdersLookup.Select(o => new Jalnotec.Order.Dtos.FileModel
      {
        FileContent = xmlHelper.SerializeXml(o.Value),
        FileName = $"{o.Key}_Historical_Orders.xml"
      }).ToList();

      return result;
    }
  }
}
