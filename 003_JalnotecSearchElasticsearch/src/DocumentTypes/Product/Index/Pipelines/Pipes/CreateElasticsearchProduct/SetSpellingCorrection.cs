/*
 * Builds the product document's SpellingCorrection text at order 200, after
 * CreateElasticsearchProduct has filled the document. It joins the main text fields and the
 * category and filter name lists into one space-separated string and changes nothing else.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results;

using System;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Pipes.CreateElasticsearchProduct
{
    public sealed class SetSpellingCorrection : IPipe<CreateElasticsearchProductParameter, CreateElasticsearchProductResult>
    {
        public int Order => 200;

        public CreateElasticsearchProductResult Execute(
            IUnitOfWork unitOfWork,
            CreateElasticsearchProductParameter parameter,
            CreateElasticsearchProductResult result)
        {
            // string.Join writes null fields as empty strings, so a missing field leaves a doubled
            // space. The two lists come from the Extract helpers, which never return null.
            result.ElasticsearchProduct.SpellingCorrection = string.Join(
                " ",
                result.ElasticsearchProduct.ShortDescription,
                result.ElasticsearchProduct.Content,
                result.ElasticsearchProduct.ManufacturerItem,
                result.ElasticsearchProduct.Name,
                result.ElasticsearchProduct.Specifications,
                result.ElasticsearchProduct.ErpNumber,
                string.Join(" ", result.ElasticsearchProduct.CategoryNames),
                string.Join(" ", result.ElasticsearchProduct.FilterNames)
            );

            return result;
        }
    }
}
