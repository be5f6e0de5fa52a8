/*
 * Loads and saves wizards and manages their JSON across JsonEntityLocation values, in the same way
 * the form repository does. An initial wizard can be built from an entity definition, or from an
 * entity definition name plus a wizard name.
 */
using Jalnotec.Admin.Services;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.FormBuilder
{
    public interface IWizardRepository : IDependency
    {
        /// <summary>
        /// Nullable return: callers must handle a missing wizard.
        /// </summary>
        Wizard? GetByName(string name);

        void Save(Wizard form);

        JsonEntityLocation GetLocation(string name);

        string GetJson(string name, JsonEntityLocation jsonEntityLocation);

        void ClearJson(string name);

        bool DefinitionsDifferByLocation(string name);

        Wizard GenerateInitialWizard(EntityDefinitionDto entityDefinition);

        Wizard GenerateInitialWizard(string entityDefinitionName, string name);
    }
}
