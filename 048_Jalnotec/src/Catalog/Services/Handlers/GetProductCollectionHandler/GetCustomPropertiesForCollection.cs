/*
 * Copies viewable custom property values from storage onto each product DTO in a collection
 * result. A request for exactly one product id is passed through untouched. Otherwise the Product
 * entity definition for the given role list supplies the allowed custom property names. One
 * no-tracking query then loads the matching rows for every product in the result. Each row's name
 * and value are added to the owning DTO's Properties before the chain continues.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName("GetCustomPropertiesForCollection")]
    public sealed class GetCustomPropertiesForCollection : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        public GetCustomPropertiesForCollection(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        public override int Order
        {
            get
            {
                return 1150;
            }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // A null ProductIds gives a null count, which is not 1, so that case still runs the
            // lookup.
            if (parameter.ProductIds?.Count == 1)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var properties = this.entityDefinitionProvider.GetByNameForRoles("Product", new List<string> { "BRARETIA_StoreFrontApi" }).Properties;

            // Only properties flagged both custom and viewable in the returned definition are
            // kept, so the query below loads no other names.
            var customPropertyNames = properties
                .Where(o => o.IsCustomProperty && o.CanView)
                .Select(o => o.Name)
                .ToList();

            var productIds = result.ProductDtos
                .Select(o => o.Id)
                .ToList();

            // Filtering by product ids and names in one query brings every needed row into memory,
            // so the loop below pairs rows with DTOs without further database calls.
            var customProperties = unitOfWork.GetRepository<CustomProperty>().GetTableAsNoTracking()
                .WhereContains(o => o.ParentId, productIds)
                .WhereContains(o => o.Name, customPropertyNames)
                .Select(o => new
                {
                    ParentId = o.ParentId,
                    o.Name,
                    o.Value
                }).ToList();

            foreach (var productDto in result.ProductDtos)
            {
                // Each DTO scans the whole in-memory list; a product with no stored custom values
                // gets nothing added.
                foreach (var customProperty in customProperties.Where(o => o.ParentId == productDto.Id))
                {
                    productDto.Properties.Add(customProperty.Name, customProperty.Value);
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
