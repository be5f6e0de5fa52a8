/*
 * Loads, saves and lists forms, either one by name or all forms for an entity definition. It also
 * reports which JsonEntityLocation a form's JSON comes from, reads or clears that JSON, and builds
 * a starting form from an entity definition.
 */
using System.Collections.Generic;
using Jalnotec.Admin.FormBuilder.Elements;
using Jalnotec.Admin.Services;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.FormBuilder
{
    public interface IFormRepository : IDependency
    {
        /// <summary>
        /// The nullable return means callers must handle the case where no form comes back.
        /// </summary>
        Form? GetByName(string name);

        IList<Form> GetByEntityDefinitionName(string entityDefinitionName);

        void Save(Form form);

        IList<Form> GetList();

        JsonEntityLocation GetLocation(string name);

        string GetJson(string name, JsonEntityLocation jsonEntityLocation);

        void ClearJson(string name);

        bool DefinitionsDifferByLocation(string name);

        Form GenerateInitialForm(EntityDefinitionDto entityDefinition);
    }
}
