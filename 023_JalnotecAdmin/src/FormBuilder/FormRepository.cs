/*
 * Stores admin forms as JSON files in two folders, the module folder and the application-data
 * folder, and reads each form from whichever folder holds it. Reads check the module folder first,
 * so a module file wins over a saved copy with the same name. Saves and clears touch only the
 * application-data folder. The listing merges names from both folders and loads each one through
 * the same lookup.
 */
namespace Jalnotec.Admin.FormBuilder
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Jalnotec.Admin.Services;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.ApplicationDictionary;

    using Newtonsoft.Json;

    /// <summary>
    /// The admin's forms as JSON, stored as the entity definitions are: a saved form in
    /// App_Data/Forms comes after the extension's Modules/Forms, by the form's name.
    /// </summary>
    public class FormRepository : IFormRepository
    {
        /// <summary>
        /// Both paths are resolved through PathProvider on every access; they are not cached.
        /// </summary>
        private static string AppDataPath => PathProvider.Current.MapPath("~/App_Data/Forms");

        private static string ModulePath => PathProvider.Current.MapPath("~/Modules/Forms");

        public Form GetByName(string name)
        {
            var location = this.GetLocation(name);
            // A name found in neither folder gives null instead of an exception.
            return location == JsonEntityLocation.NotFound ? null : JsonConvert.DeserializeObject<Form>(this.GetJson(name, location));
        }

        public IList<Form> GetByEntityDefinitionName(string entityDefinitionName)
        {
            // This loads every form from both folders before filtering, so its cost grows with the
            // number of form files; the entity name is matched without regard to case.
            return this.GetList().Where(o => o.EntityDefinitionName.EqualsIgnoreCase(entityDefinitionName)).ToList();
        }

        public void Save(Form form)
        {
            // CreateDirectory does nothing when the folder already exists, and the file is
            // overwritten when a form with that name was saved before.
            Directory.CreateDirectory(AppDataPath);
            File.WriteAllText(FileName(AppDataPath, form.Name), JsonConvert.SerializeObject(form, Formatting.Indented));
        }

        public IList<Form> GetList()
        {
            // Example: orders.json in both folders gives a single name, listed once, which
            // GetByName then loads from the module folder; names are deduplicated without regard
            // to case.
            return new[] { ModulePath, AppDataPath }.Where(Directory.Exists)
                .SelectMany(o => Directory.GetFiles(o, "*.json"))
                .Select(Path.GetFileNameWithoutExtension)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(this.GetByName)
                .ToList();
        }

        public JsonEntityLocation GetLocation(string name)
        {
            // The module folder is checked first, which gives module files precedence over saved
            // ones.
            if (File.Exists(FileName(ModulePath, name)))
            {
                return JsonEntityLocation.ModulePath;
            }

            return File.Exists(FileName(AppDataPath, name)) ? JsonEntityLocation.AppDataPath : JsonEntityLocation.NotFound;
        }

        public string GetJson(string name, JsonEntityLocation jsonEntityLocation)
        {
            switch (jsonEntityLocation)
            {
                case JsonEntityLocation.ModulePath:
                    return File.ReadAllText(FileName(ModulePath, name));
                case JsonEntityLocation.AppDataPath:
                    return File.ReadAllText(FileName(AppDataPath, name));
                default:
                    return null;
            }
        }

        public void ClearJson(string name)
        {
            // Only the application-data copy is deleted; a module file with the same name stays,
            // and GetByName then reads that file.
            File.Delete(FileName(AppDataPath, name));
        }

        public bool DefinitionsDifferByLocation(string name)
        {
            // This is true only when both files exist and their text differs; the comparison is on
            // the raw text, so a difference in formatting alone counts.
            return File.Exists(FileName(ModulePath, name)) && File.Exists(FileName(AppDataPath, name))
                && this.GetJson(name, JsonEntityLocation.ModulePath) != this.GetJson(name, JsonEntityLocation.AppDataPath);
        }

        public Form GenerateInitialForm(EntityDefinitionDto entityDefinition)
        {
            // The new form is not saved; its name is the entity's plural name in lower case, which
            // becomes its file name once it is saved.
            return new Form { Id = Guid.NewGuid(), Name = entityDefinition.PluralizedName.ToLowerInvariant(), EntityDefinitionName = entityDefinition.Name };
        }

        private static string FileName(string folder, string name)
        {
            return Path.Combine(folder, name + ".json");
        }
    }
}
