/*
 * Starts the product DTO build. It reuses the ProductDto already returned by a search when one has
 * the product's Id, and otherwise creates an empty one. It also records whether the current user
 * has any salespersons. The other pipes in this folder read result.ProductDto, and PopulatePricing
 * reads result.IsSalesperson, so this pipe has to run before them.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class CreateProductDto : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        public int Order
        {
            get
            {
                return 100;
            }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            CreateProductDtoResult productDtoResult = result;

            // When FoundWithSearch is false the search list is never read.
            ProductDto productDto = parameter.FoundWithSearch ? parameter.SearchResultProductDtos.FirstOrDefault(o => o.Id == parameter.Product.Id) : null;
            if (productDto == null)
            {
                productDto = new ProductDto();
            }

            productDtoResult.ProductDto = productDto;

            result.IsSalesperson = SiteContext.Current.UserProfileDto != null && SiteContext.Current.UserProfileDto.Salespersons.Any();

            return result;
        }
    }
}
