/*
 * Holds the single product to check and possibly replace; the constructor sets it and the
 * ValidateAndReplaceProduct pipe reads it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class ValidateAndReplaceProductParameter : PipeParameterBase
    {
        public ValidateAndReplaceProductParameter(Product product)
        {
            this.Product = product;
        }

        public Product Product { get; set; }
    }
}
