namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class PopulateDocuments : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        public int Order => 1500;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (!parameter.GetDocuments)
            {
                return result;
            }

            foreach (var product in result.StyledChildren)
            {
                // Children dropped while the DTOs were built (discontinued and out of stock) have
                // no DTO and are skipped here.
                var styledProductDto = result.StyledChildrenDtos.FirstOrDefault(o => o.ProductId == product.Id);
                if (styledProductDto == null)
                {
                    continue;
                }

                // AddRange appends, so documents already in the list are kept.
                styledProductDto.Documents.AddRange(product.Documents.Select(document => new DocumentDto(document)));
            }

            return result;
        }
    }
}
