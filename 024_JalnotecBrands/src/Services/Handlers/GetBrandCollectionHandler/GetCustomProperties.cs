/*
 * When custom properties are requested, loads the custom property values for every loaded brand
 * and stores them on result.CustomProperties, which CreateGetBrandResults hands to the brand
 * pipeline. The names come from the Brand entity definition for a fixed role, so the lookup is
 * limited by both brand id and property name.
 */
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName(nameof(GetCustomProperties))]
    public sealed class GetCustomProperties : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        public GetCustomProperties(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        public override int Order => 1000;

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            if (!parameter.GetCustomProperties)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Reads result.Brands, so ExecuteQuery must have loaded them first.
            var brandIds = result.Brands.Select(o => o.Id).ToList();
            // Only properties that are custom and viewable for the "BRARETIA_StoreFrontApi" role are
            // requested, so hidden custom fields never reach the result.
            var propertyNames = this.GetCustomPropertyNames();

            var customPropertyRepository = unitOfWork.GetTypedRepository<ICustomPropertyRepository>();

            // ToList materializes the values here, before later handlers read them.
            result.CustomProperties = customPropertyRepository.GetByParentIdsAndNames(brandIds, propertyNames).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Asks the entity definition provider for the Brand definition under a one-role list on
        /// each call, keeps properties flagged both as custom and viewable, and returns their names
        /// as a list.
        /// </summary>
        private IEnumerable<string> GetCustomPropertyNames()
        {
            var propertyDefinitionDtos = this.entityDefinitionProvider.GetByNameForRoles("Brand", new List<string> { "BRARETIA_StoreFrontApi" }).Properties;
            return propertyDefinitionDtos.Where(o => o.IsCustomProperty && o.CanView).Select(o => o.Name).ToList();
        }
    }
}
