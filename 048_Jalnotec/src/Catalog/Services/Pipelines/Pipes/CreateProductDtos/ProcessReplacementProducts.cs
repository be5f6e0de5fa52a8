/*
 * When the parameter asks for it, runs each product through the catalog pipeline's
 * validate-and-replace step. Products with no replacement are dropped, and products that are
 * swapped have their ids swapped in ProductIdsInOrder, which ValidateContext (Order 100) fills.
 * The first failing validation stops the loop and copies its result.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.RuleEngine.Contexts;
using Jalnotec.Core.Services.RuleEngine.Rules;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    public sealed class ProcessReplacementProducts : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        private readonly Lazy<ICatalogPipeline> _catalogPipeline;

        public ProcessReplacementProducts(Lazy<ICatalogPipeline> catalogPipeline)
        {
            _catalogPipeline = catalogPipeline;
        }
        
        public int Order => 200;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            // Without replacement, the input products are passed on as is.
            result.Products = parameter.Products;
            if (!parameter.ReplaceProducts)
            {
                return result;
            }

            var irisProducts = new List<Product>();
            foreach (var product in result.Products)
            {
                var validateResult = _catalogPipeline.Value.ValidateAndReplaceProduct(new ValidateAndReplaceProductParameter(product));
                // An early return leaves result.Products as the original input list, and
                // replacements already applied to ProductIdsInOrder stay applied.
                if (validateResult.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CopyResult(result, validateResult);
                }

                var irisProduct = validateResult.Product;
                if (irisProduct is null)
                {
                    // A null product means no replacement is available, so the id leaves the
                    // ordering list and the product leaves the output.
                    result.ProductIdsInOrder.Remove(product.Id);
                }
                else
                {
                    if (irisProduct.Id != product.Id)
                    {
                        // The original id must be in ProductIdsInOrder; otherwise IndexOf returns
                        // -1 and the indexer throws.
                        result.ProductIdsInOrder[result.ProductIdsInOrder.IndexOf(product.Id)] = irisProduct.Id;
                    }
                    
                    irisProducts.Add(validateResult.Product);
                }
            }

            result.Products = irisProducts;
            return result;
        }
    }
}
