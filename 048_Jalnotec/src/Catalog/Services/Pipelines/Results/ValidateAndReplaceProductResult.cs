/*
 * Result for ValidateAndReplaceProduct, holding a Product that starts null.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class ValidateAndReplaceProductResult : PipeResultBase
    {
        public Product Product { get; set; }
    }
}
