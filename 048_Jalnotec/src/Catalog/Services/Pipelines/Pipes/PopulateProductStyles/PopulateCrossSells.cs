/*
 * Attaches cross-sell products to each styled child DTO when the parameter asks for them. It makes
 * one product service call per child and passes the category id when a category is set.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    public sealed class PopulateCrossSells : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private readonly Lazy<IProductService> productService;
        
        public PopulateCrossSells(Lazy<IProductService> productService)
        {
            this.productService = productService;
        }

        public int Order => 1700;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (!parameter.GetCrossSells)
            {
                return result;
            }

            // Children without a matching DTO are skipped.
            foreach (var styledChildren in result.StyledChildren)
            {
                var styledChildrenDto = result.StyledChildrenDtos.FirstOrDefault(o => o.ProductId == styledChildren.Id);
                if (styledChildrenDto == null)
                {
                    continue;
                }
                
                var getCrossSellCollectionParameter = new GetCrossSellCollectionParameter(false) { CategoryId = parameter.Category?.Id, ProductId = styledChildrenDto.ProductId };
                var getCrossSellCollectionResult = this.productService.Value.GetCrossSellCollection(getCrossSellCollectionParameter);
                // The first failed call ends the pipe with an error result. Children handled
                // before it keep their cross sells, and later children get none.
                if (getCrossSellCollectionResult.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CreateErrorPipelineResult(result, getCrossSellCollectionResult.SubCode, getCrossSellCollectionResult.Message);
                }
                
                // Replaces any cross sells already on the DTO.
                styledChildrenDto.CrossSells = getCrossSellCollectionResult.CrossSellProductDtos.ToList();
            }

            return result;
        }
    }
}
