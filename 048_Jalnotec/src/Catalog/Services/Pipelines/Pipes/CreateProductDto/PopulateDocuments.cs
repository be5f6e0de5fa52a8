/*
 * When the parameter asks for documents, adds one document DTO for each of the product's documents
 * to the product DTO, with no active filter applied.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateDocuments : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        public int Order => 1800;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetDocuments)
            {
                return result;
            }

            // AddRange appends, so any documents already in the list stay ahead of these.
            result.ProductDto.Documents.AddRange(parameter.Product.Documents.Select(document => new DocumentDto(document)));

            return result;
        }
    }
}
