/*
 * Loads custom property values for the brands already in result.Brands when the request asks for
 * them, keeping only properties that the Brand entity definition marks as custom and viewable. The
 * list goes into result.CustomProperties, which CreateGetBrandResults later hands to every brand's
 * result, so this handler must run after ExecuteQuery has filled Brands.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Data.Repositories.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName("GetCustomProperties")]
    public sealed class GetCustomProperties : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IEntityDefinitionProvider _entityDefinitionProvider;

        public GetCustomProperties(IEntityDefinitionProvider entityDefinitionProvider)
        {
            _entityDefinitionProvider = entityDefinitionProvider;
        }

        public override int Order => 1000;

        public override GetBrandCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetBrandCollectionParameter parameter,
            GetBrandCollectionResult result)
        {
            // When custom properties are not requested, result.CustomProperties is left untouched
            // and no repository call is made.
            if (!parameter.GetCustomProperties)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var brandIds = result.Brands.Select(o => o.Id).ToList();
            var customPropertyNames = GetCustomPropertyNames();

            // One query covers all loaded brands: rows are matched by parent id against the brand
            // ids and by name against the allowed names.
            result.CustomProperties = unitOfWork.GetTypedRepository<ICustomPropertyRepository>().GetByParentIdsAndNames(brandIds, customPropertyNames).ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private IEnumerable<string> GetCustomPropertyNames()
        {
            // The entity definition is read for the "Brand" entity as seen by the
            // "BRARETIA_StoreFrontApi" role, so the visible set follows that role's view rights.
            var entityDefinitionDto = _entityDefinitionProvider.GetByNameForRoles("Brand", new List<string> { "BRARETIA_StoreFrontApi" });
            var brandProperties = entityDefinitionDto.Properties;

            // A property must be both custom and viewable; standard properties and hidden custom
            // ones are left out.
            return brandProperties.Where(o => o.IsCustomProperty && o.CanView).Select(o => o.Name).ToList();
        }
    }
}
