/*
 * Finds entity definitions in three places, in this order: a JSON file in the module folder, a
 * JSON file in App_Data, or a definition the generator makes from the entity class. Saving always
 * writes to App_Data, and clearing deletes only the App_Data file, so a module file keeps winning.
 * EntityTypes is the static name-to-type map that both this class and the generator use. GetList
 * merges the known type names with the saved file names and resolves each one through GetByName.
 */
namespace Jalnotec.Admin.Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Jalnotec.Admin.ElasticSearchLogs;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Data.Entities;

    using Newtonsoft.Json;

    /// <summary>
    /// Entity definitions as JSON: a saved one in App_Data/EntityDefinitions (or the extension's
    /// Modules/EntityDefinitions) comes first; the program's own entities, and the log documents the
    /// admin lists (ElasticSearchLog, SpireLog), otherwise have the definition that the generator makes from their class.
    /// </summary>
    public class EntityDefinitionRepository : IEntityDefinitionRepository
    {
        /// <summary>
        /// Scanned once per process, and only in EntityBase's assembly. It takes non-abstract
        /// EntityBase subclasses from EntityBase's namespace, ElasticSearchLog subclasses and
        /// SpireLog. When two types share a name, the first one wins. Keys ignore case, so
        /// "product" finds Product.
        /// </summary>
        internal static readonly Lazy<IDictionary<string, Type>> EntityTypes = new Lazy<IDictionary<string, Type>>(() =>
            typeof(EntityBase).Assembly.GetTypesWithLoaderExceptions()
                .Where(o => !o.IsAbstract && ((typeof(EntityBase).IsAssignableFrom(o) && o.Namespace == typeof(EntityBase).Namespace) || typeof(ElasticSearchLog).IsAssignableFrom(o) || o == typeof(SpireLogs.SpireLog)))
                .GroupBy(o => o.Name)
                .ToDictionary(o => o.Key, o => o.First(), StringComparer.OrdinalIgnoreCase));

        private readonly Lazy<IEntityDefinitionGenerator> entityDefinitionGenerator;

        public EntityDefinitionRepository(Lazy<IEntityDefinitionGenerator> entityDefinitionGenerator)
        {
            this.entityDefinitionGenerator = entityDefinitionGenerator;
        }

        /// <summary>
        /// Mapped again on every access; nothing here caches the physical path.
        /// </summary>
        private static string AppDataPath => PathProvider.Current.MapPath("~/App_Data/EntityDefinitions");

        private static string ModulePath => PathProvider.Current.MapPath("~/Modules/EntityDefinitions");

        public EntityDefinition GetByName(string name)
        {
            // A saved file is returned exactly as deserialized; generation happens only when
            // neither folder has the file. An unknown name with no file gives null.
            var location = this.GetLocation(name);
            if (location != JsonEntityLocation.NotFound)
            {
                return JsonConvert.DeserializeObject<EntityDefinition>(this.GetJson(name, location));
            }

            return EntityTypes.Value.TryGetValue(name, out var type) ? this.entityDefinitionGenerator.Value.Execute(type) : null;
        }

        public void Save(EntityDefinition entityDefinition)
        {
            // CreateDirectory does nothing when the folder already exists; WriteAllText replaces
            // any earlier file with the same definition name.
            Directory.CreateDirectory(AppDataPath);
            File.WriteAllText(FileName(AppDataPath, entityDefinition.Name), JsonConvert.SerializeObject(entityDefinition, Formatting.Indented));
        }

        public IList<EntityDefinition> GetList()
        {
            // Missing folders are skipped. Saved names are file names without ".json", module
            // folder first.
            var saved = new[] { ModulePath, AppDataPath }.Where(Directory.Exists)
                .SelectMany(o => Directory.GetFiles(o, "*.json"))
                .Select(Path.GetFileNameWithoutExtension);
            // Union ignores case, so Product.json and the Product type produce one entry. Type
            // names come first, then names that exist only as files. Names for which GetByName
            // returns null are dropped.
            return EntityTypes.Value.Keys.Union(saved, StringComparer.OrdinalIgnoreCase).Select(this.GetByName).Where(o => o != null).ToList();
        }

        public JsonEntityLocation GetLocation(string name)
        {
            // The module file is checked first, so it overrides App_Data when both exist.
            if (File.Exists(FileName(ModulePath, name)))
            {
                return JsonEntityLocation.ModulePath;
            }

            return File.Exists(FileName(AppDataPath, name)) ? JsonEntityLocation.AppDataPath : JsonEntityLocation.NotFound;
        }

        /// <summary>
        /// EmbeddedResource reads no file: it serializes a freshly generated definition, indented
        /// the same way Save writes it. NotFound and any other value give null.
        /// </summary>
        public string GetJson(string name, JsonEntityLocation jsonEntityLocation)
        {
            switch (jsonEntityLocation)
            {
                case JsonEntityLocation.ModulePath:
                    return File.ReadAllText(FileName(ModulePath, name));
                case JsonEntityLocation.AppDataPath:
                    return File.ReadAllText(FileName(AppDataPath, name));
                case JsonEntityLocation.EmbeddedResource:
                    return EntityTypes.Value.TryGetValue(name, out var type) ? JsonConvert.SerializeObject(this.entityDefinitionGenerator.Value.Execute(type), Formatting.Indented) : null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The module folder is never touched, so GetLocation can still report ModulePath after
        /// clearing.
        /// </summary>
        public void ClearJson(string name)
        {
            File.Delete(FileName(AppDataPath, name));
        }

        public bool DefinitionsDifferByLocation(string name)
        {
            var location = this.GetLocation(name);
            // Only names that have both a saved file and a known type are compared. The comparison
            // is an exact string match, so a change in whitespace or property order also counts as
            // a difference.
            return location != JsonEntityLocation.NotFound && EntityTypes.Value.ContainsKey(name)
                && this.GetJson(name, location) != this.GetJson(name, JsonEntityLocation.EmbeddedResource);
        }

        private static string FileName(string folder, string name)
        {
            // For example, "Product" becomes <folder>/Product.json.
            return Path.Combine(folder, name + ".json");
        }
    }
}
