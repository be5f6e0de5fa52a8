/*
 * Turns each product in Products, which ExecuteQuery fills, into a dictionary holding its ERP
 * number, short description and URL segment, and appends it to JalteNoProducts. Entries already in
 * that list are kept, so running this pipe again on the same result adds each product a second
 * time.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.PopulateJalteNoProducts
{
    public sealed class PopulateJalteNoProducts : IPipe<PopulateJalteNoProductsParameter, PopulateJalteNoProductsResult>
    {
        public int Order => 300;

        public PopulateJalteNoProductsResult Execute(IUnitOfWork unitOfWork, PopulateJalteNoProductsParameter parameter, PopulateJalteNoProductsResult result)
        {
            // One dictionary per loaded product, in query order; an empty product list leaves
            // JalteNoProducts unchanged.
            foreach (var product in result.Products)
            {
                // Consumers of JalteNoProducts look up these key strings, so renaming one changes
                // the output shape.
                result.JalteNoProducts.Add(new System.Collections.Generic.Dictionary<string, object>
                {
                    { "ProductNumber", product.ErpNumber },
                    { "ProductTitle", product.ShortDescription },
                    { "UrlSegment", product.UrlSegment },
                });
            }

            return result;
        }
    }
}
