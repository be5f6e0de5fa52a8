/*
 * Query options for listing bill-tos. Expand, Filter, Sort and Exclude are raw strings, and a null
 * Page or PageSize means the value was not given.
 */
namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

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
