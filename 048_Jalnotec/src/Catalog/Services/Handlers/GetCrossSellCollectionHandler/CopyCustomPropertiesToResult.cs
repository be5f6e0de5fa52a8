/*
 * Fills each cross-sell product DTO's Properties dictionary with its custom property values, but
 * only the properties the Product entity definition marks as custom and viewable. It reads
 * result.CrossSellProductDtos, which CreateCrossSellProductDtos (Order 800) sets, and loads every
 * matching property row in one query. When PerformanceSettings.OverrideProductV1 is on, the whole
 * step is skipped and the chain continues unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Catalog.Services.Handlers.GetCrossSellCollectionHandler
{
    [DependencyName("CopyCustomPropertiesToResult")]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetCrossSellCollectionParameter, GetCrossSellCollectionResult>
    {
        private readonly IEntityDefinitionProvider _entityDefinitionProvider;
        /// <summary>
        /// Lazy, so the settings are only resolved when Execute first reads them.
        /// </summary>
        private readonly Lazy<PerformanceSettings> _performanceSettings;

        public override int Order => 900;

        public CopyCustomPropertiesToResult(IEntityDefinitionProvider entityDefinitionProvider, Lazy<PerformanceSettings> performanceSettings)
        {
            this._entityDefinitionProvider = entityDefinitionProvider;
            this._performanceSettings = performanceSettings;
        }

        public override GetCrossSellCollectionResult Execute(IUnitOfWork unitOfWork, GetCrossSellCollectionParameter parameter, GetCrossSellCollectionResult result)
        {
            // In override mode the DTOs come from the product service's GetProductCollection call
            // instead, and this copy is not applied to them.
            if (this._performanceSettings.Value.OverrideProductV1)
            {
                return base.NextHandler.Execute(unitOfWork, parameter, result);
            }
            
            // The definition is requested for the role list holding the single role
            // "BRARETIA_StoreFrontApi", so CanView below reflects what that role may see.
            var propertyDefinitions = this._entityDefinitionProvider.GetByNameForRoles("Product", new List<string> { "BRARETIA_StoreFrontApi" }).Properties;
            // Only property names that are both custom and viewable are kept, so other stored
            // custom properties never reach the DTOs.
            var customProductPropertyNames = propertyDefinitions.Where(o => o.IsCustomProperty && o.CanView).Select(o => o.Name).ToList();
            var crossSellIds = result.CrossSellProductDtos.Select(o => o.Id).ToList();

            // The query filters on both lists: the row's owner must be one of the cross-sell
            // products and its name one of the allowed names.
            var customPropertiesQuery = unitOfWork.GetRepository<CustomProperty>()
                .GetTableAsNoTracking()
                .WhereContains(o => o.ParentId, crossSellIds)
                .WhereContains(o => o.Name, customProductPropertyNames);

            // Only the three needed columns are selected, and ToList runs the query once, so the
            // loop below works in memory.
            var customPropertyList = customPropertiesQuery
                .Select(o => new
                {
                    o.ParentId,
                    o.Name,
                    o.Value
                }).ToList();

            foreach (var crossSellProductDto in result.CrossSellProductDtos)
            {
                // The in-memory list is rescanned once for each DTO, so the cost grows with
                // products times property rows.
                foreach (var customProperty in customPropertyList.Where(o => o.ParentId == crossSellProductDto.Id))
                {
                    // The indexer overwrites, so if two rows share a product and name, the one
                    // enumerated last wins.
                    crossSellProductDto.Properties[customProperty.Name] = customProperty.Value;
                }
            }
            
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
