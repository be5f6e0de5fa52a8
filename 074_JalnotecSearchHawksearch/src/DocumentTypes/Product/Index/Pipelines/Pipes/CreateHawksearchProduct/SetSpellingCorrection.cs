/*
 * Builds one space-separated spelling text from the first value of six product fields plus every
 * category and filter name, and stores it on the document CreateHawksearchProduct placed in the
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Pipes.CreateHawksearchProduct
{
    public sealed class SetSpellingCorrection : IPipe<CreateHawksearchProductParameter, CreateHawksearchProductResult>
    {
        public int Order => 200;

        public CreateHawksearchProductResult Execute(IUnitOfWork unitOfWork, CreateHawksearchProductParameter parameter, CreateHawksearchProductResult result)
        {
            // ?. lets a missing list contribute null, which string.Join writes as empty text, so
            // gaps leave extra spaces. With only Name "Hammer", ErpNumber "H-1", CategoryNames
            // ["Tools"] and empty FilterNames, the text is "   Hammer  H-1 Tools ". CategoryNames
            // and FilterNames have no ?. and must be non-null.
            result.SearchProduct.SpellingCorrection = string.Join(" ", new List<string>
            {
                result.SearchProduct.ShortDescription?.FirstOrDefault(),
                result.SearchProduct.Content?.FirstOrDefault(),
                result.SearchProduct.ManufacturerItem?.FirstOrDefault(),
                result.SearchProduct.Name?.FirstOrDefault(),
                result.SearchProduct.Specifications?.FirstOrDefault(),
                result.SearchProduct.ErpNumber?.FirstOrDefault(),
                string.Join(" ", result.SearchProduct.CategoryNames),
                string.Join(" ", result.SearchProduct.FilterNames)
            }).WrapInList();
            return result;
        }
    }
}
