/*
 * Carries the order-feed pipeline's working data between pipes and out to the caller. No property
 * is initialised, so each stays null until a pipe sets it, and CustomerEmails is a deferred query.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Order.Dtos;
using static Jalnotec.Order.Dtos.HistoricalOnlineOrders;

namespace Jalnotec.Order.Services.Pipelines.Results
{
    public class GetOrderFeedResult : PipeResultBase
    {
        public Dictionary<string, List<System.Guid>> OrderIdsToWebsiteNameLookup { get; set; }

        public IQueryable<CustomerEmailDto> CustomerEmails { get; set; }

        public Dictionary<string, string> ChildToParentsLookup { get; set; }

        public Dictionary<string, Orders> WebsiteNameToOrdersLookup { get; set; }

        public List<FileModel> Files { get; set; }
    }
}
