/*
 * Shared paging options for product list parameters: expand and attribute strings, a sort string,
 * and a page number and size that stay null when omitted.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public abstract class ProductPagingParameterBase : BaseParameter
    {
        public string Expand { get; set; }

        public string IncludeAttributes { get; set; }

        public string Sort { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
