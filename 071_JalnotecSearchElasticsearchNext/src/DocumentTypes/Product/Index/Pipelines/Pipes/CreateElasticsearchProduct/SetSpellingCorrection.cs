/*
 * Second product-document pipe. After CreateElasticsearchProduct has built the document, this pipe
 * fills SpellingCorrection with the document's main text fields joined into one string.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Pipes.CreateElasticsearchProduct
{
    using System.Linq;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results;

    public sealed class SetSpellingCorrection : IPipe<CreateElasticsearchProductParameter, CreateElasticsearchProductResult>
    {
        /// <summary>
        /// Follows CreateElasticsearchProduct's Order of 100, which sets the document read here.
        /// </summary>
        public int Order => 200;

        public CreateElasticsearchProductResult Execute(Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork, CreateElasticsearchProductParameter parameter, CreateElasticsearchProductResult result)
        {
            // string.Join treats null items as empty strings, so a missing ManufacturerItem leaves
            // two adjacent spaces instead of failing. CategoryNames and FilterNames are each
            // flattened with spaces first, so ["Tools", "Saws"] becomes "Tools Saws".
            result.ElasticsearchProduct.SpellingCorrection = string.Join(
                " ",
                result.ElasticsearchProduct.ShortDescription,
                result.ElasticsearchProduct.Content,
                result.ElasticsearchProduct.ManufacturerItem,
                result.ElasticsearchProduct.Name,
                result.ElasticsearchProduct.Specifications,
                result.ElasticsearchProduct.ErpNumber,
                string.Join(" ", result.ElasticsearchProduct.CategoryNames),
                string.Join(" ", result.ElasticsearchProduct.FilterNames));

            return result;
        }
    }
}
