namespace Jalnotec.Core.ApplicationDictionary
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IEntityDefinitionProvider : IDependency
    {
        /// <summary>
        /// Every lookup takes a user name or role list, so results can differ per caller.
        /// </summary>
        IList<EntityDefinitionDto> GetEntities(string username);

        EntityDefinitionDto GetByName(string name, string username);

        EntityDefinitionDto GetByNameForRoles(string name, List<string> roles);

        EntityDefinitionDto GetByPluralizedName(string pluralizedName, string userName);
    }
}
