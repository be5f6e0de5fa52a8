/*
 * Carries a request body listing products, each one a free-form map from field name to value.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    using System.Collections.Generic;

    public class EstablishProductsRequest
    {
        public IList<Dictionary<string, object>> Products { get; set; } = new List<Dictionary<string, object>>();
    }
}
