/*
 * Copies the product entity onto the result's product DTO through the injected mapper. Its order
 * value of 200 is lower than that of every other pipe shown here.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class CopyProductToProductDto : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;

        public CopyProductToProductDto(IObjectToObjectMapper objectToObjectMapper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
        }

        public int Order => 200;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            // Set before Map so that this request's choice about HTML content applies to the
            // mapping.
            objectToObjectMapper.PopulateHtmlContent = parameter.GetHtmlContent;
            objectToObjectMapper.Map(parameter.Product, result.ProductDto);
            return result;
        }
    }
}
