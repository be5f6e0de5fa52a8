/*
 * Startup task that registers entity definitions for entity types found in the extensions
 * assembly. When that assembly is present, each concrete type deriving from EntityBase is looked
 * up in the repository by its simple class name. A name already in use throws; otherwise the
 * generator builds a definition from the type and it is saved. BootStrapperOrder sets its position
 * among startup tasks to 4.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web.Http;
using Jalnotec.Admin.Services;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Data.Entities;

using Owin;

namespace Jalnotec.Admin.StartupTasks
{
    [BootStrapperOrder(4)]
    public class GenerateCustomEntityDefinitions : IStartupTask
    {
        private readonly IEntityDefinitionGenerator entityDefinitionGenerator;
        private readonly IEntityDefinitionRepository entityDefinitionRepository;
        private readonly IAssemblyProvider assemblyProvider;

        public GenerateCustomEntityDefinitions(
            IEntityDefinitionGenerator entityDefinitionGenerator,
            IEntityDefinitionRepository entityDefinitionRepository,
            IAssemblyProvider assemblyProvider)
        {
            this.entityDefinitionGenerator = entityDefinitionGenerator;
            this.entityDefinitionRepository = entityDefinitionRepository;
            this.assemblyProvider = assemblyProvider;
        }

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Without an extensions assembly there are no custom entity types to register, so the
            // repository is never touched.
            if (this.assemblyProvider.ExtensionsAssembly == null)
            {
                return;
            }

            Type entityBaseType = typeof(EntityBase);
            foreach (Type type in assemblyProvider.ExtensionsAssembly.GetTypesWithLoaderExceptions().Where(o => entityBaseType.IsAssignableFrom(o) && !o.IsAbstract))
            {
                string entityName = type.Name;
                // Only type.Name is compared. A custom type therefore clashes with any existing
                // definition of the same simple name, whatever its namespace.
                if (this.entityDefinitionRepository.GetByName(entityName) != null)
                {
                    throw new DuplicateNameException("There is already an Entity with the name " + entityName + ", custom entities must have unique names that are different from the standard entities.");
                }

                EntityDefinition source = this.entityDefinitionGenerator.Execute(type);
                this.entityDefinitionRepository.Save(source);
            }
        }
    }
}
