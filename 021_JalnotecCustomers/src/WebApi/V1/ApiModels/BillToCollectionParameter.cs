/*
 * Query parameters for listing bill-tos: comma-separated expand and exclude lists, a filter,
 * optional paging and a sort string.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    public class BillToCollectionParameter : BaseParameter
    {
        public string Expand { get; set; }

        public string Filter { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }

        public string Exclude { get; set; }
    }
}
