/*
 * Output of the JalteNo product pipes: a product query, the loaded products and a list of
 * string-keyed dictionaries; the list starts empty while the other two start null.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results
{
    public class PopulateJalteNoProductsResult : PipeResultBase
    {
        public IQueryable<Product> ProductsQuery { get; set; }
        public ICollection<Product> Products { get; set; }
        public IList<Dictionary<string, object>> JalteNoProducts = 
            new List<Dictionary<string, object>>();
    }
}
