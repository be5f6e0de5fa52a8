/*
 * Writes one row's integration value into the Content history of a ContentManager held by a
 * property on the model object. Execute reads up to four columns named in the comma-separated
 * FromProperty. It resolves the language, persona and device type, then finds or creates the
 * ContentManager through the ToProperty property and matches existing Content against the resolved
 * keys. If no published match exists, or its Html differs, Execute inserts a new, already approved
 * revision. Languages, personas and property metadata are cached on the instance across calls, and
 * the two repository fields are reset from the unit of work at the start of every Execute.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Admin;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces;

    /// <summary>
    /// Updates or inserts new Content records based on the integration input.
    /// DataTable must contain Content column and LanguageCode, PersonaName, or DeviceType columns if maping to entity property in FromProperty.
    /// When row's Content is empty will not insert, update, or delete.
    /// When mapping to entity property specify a 'default' value for empty values if the row contains the column.
    /// </summary>
    public class ContentFieldTypeMapper : IContentFieldTypeMapper
    {
        /// <summary>
        /// Keyed by the raw code as read from the row, including the empty key that stands for the
        /// default language. A failed lookup is cached as null, so a missing code is not queried
        /// again. Keys are case-sensitive, so "EN" and "en" are cached separately even though the
        /// lookup itself ignores case.
        /// </summary>
        protected readonly ConcurrentDictionary<string, LanguageDto> Languages;

        /// <summary>
        /// Keyed by the raw persona name. The empty key stands for the default persona, and null
        /// results are cached as well.
        /// </summary>
        protected readonly ConcurrentDictionary<string, Persona> Personas;

        /// <summary>
        /// Keyed by "TypeName:PropertyName". Only properties that passed the ContentManager checks
        /// are stored.
        /// </summary>
        protected readonly ConcurrentDictionary<string, PropertyInfo> Properties;

        /// <summary>
        /// Assigned at the start of each Execute from that call's unit of work. GetContentManager
        /// relies on it being set first.
        /// </summary>
        private IRepository<ContentManager> contentManagerRepository;

        private IRepository<Content> contentRepository;

        public ContentFieldTypeMapper()
        {
            this.Languages = new ConcurrentDictionary<string, LanguageDto>();
            this.Personas = new ConcurrentDictionary<string, Persona>();
            this.Properties = new ConcurrentDictionary<string, PropertyInfo>();
        }

        public virtual void Execute(IUnitOfWork unitOfWork, DataRow row, object modelObject, string fromProperty, string toProperty, IJobLogger jobLogger)
        {
            this.contentManagerRepository = unitOfWork.GetRepository<ContentManager>();
            this.contentRepository = unitOfWork.GetRepository<Content>();

            // The result always has four slots, in the order Content, LanguageCode, PersonaName,
            // DeviceType, with null where FromProperty named fewer. For example, "Body,\"fr\""
            // gives Body, "fr" and two nulls.
            var fromColumns = this.GetFromColumns(fromProperty);
            // Passing false means a missing or "default" Content column is not turned into an
            // empty string. The column must exist or be a quoted literal, otherwise GetRowContent
            // throws.
            var content = this.GetRowContent(row, fromColumns[0], "Content", false);
            var languageCode = this.GetRowContent(row, fromColumns[1], "LanguageCode");
            var personaName = this.GetRowContent(row, fromColumns[2], "PersonaName");
            var deviceType = this.GetRowContent(row, fromColumns[3], "DeviceType");

            // This is checked before any lookup, so rows with empty content never log warnings or
            // create a ContentManager.
            if (content.IsBlank())
            {
                // no content do nothing
                return;
            }

            // An empty value comes from an unnamed column, a "default" entry or an empty cell.
            if (deviceType == string.Empty)
            {
                // default device type
                deviceType = DeviceType.Desktop.ToString();
            }

            // An empty code resolves to the cached default language. The warning and return below
            // skip only this row.
            var language = this.GetLanguage(unitOfWork, languageCode);
            if (language == null)
            {
                jobLogger.Warning($"Unable to find a Language with the LanguageCode of {languageCode}.");

                return;
            }

            var persona = this.GetPersona(unitOfWork, personaName);
            if (persona == null)
            {
                jobLogger.Warning($"Unable to find a Persona with the Name of {personaName}.");

                return;
            }

            DeviceType deviceTypeEnum;
            if (!Enum.TryParse(deviceType, true, out deviceTypeEnum))
            {
                jobLogger.Warning($"Unable to find a DeviceType named {deviceType}.");

                return;
            }

            var contentManager = this.GetContentManager(modelObject, toProperty, unitOfWork);
            var contentQuery = GenerateContentQuery(contentManager, language, persona, deviceTypeEnum);
            // The list is materialised here, so removing items from contentManager.Contents below
            // does not change it. Content scheduled for a future publish time is dropped from the
            // manager before the comparison.
            var contentList = contentQuery as IList<Content> ?? contentQuery.ToList();
            foreach (var notYetPublishedContent in contentList.Where(o => o.PublishToProductionOn > DateTimeProvider.Current.Now).ToList())
            {
                contentManager.Contents.Remove(notYetPublishedContent);
            }

            // The latest remaining match by publish time is the live version. Items removed above
            // are excluded through the Contains check.
            var currentLanguageContent = contentList.Where(o => contentManager.Contents.Contains(o)).OrderByDescending(o => o.PublishToProductionOn).FirstOrDefault();
            // If the Html is identical, nothing is written. For example, a live revision 3 with
            // different Html yields a new revision 4 that is published, submitted and approved at
            // the same instant.
            if (currentLanguageContent == null || (currentLanguageContent.Html != content))
            {
                var dateTimeOffsetNow = DateTimeProvider.Current.Now;

                var revision = (currentLanguageContent != null
                                    ? (currentLanguageContent.Revision + 1)
                                    : 1);

                currentLanguageContent = this.contentRepository.Create();
                currentLanguageContent.ContentManagerId = contentManager.Id;
                currentLanguageContent.PublishToProductionOn = dateTimeOffsetNow;
                currentLanguageContent.SubmittedForApprovalOn = dateTimeOffsetNow;
                currentLanguageContent.ApprovedOn = dateTimeOffsetNow;
                currentLanguageContent.LanguageId = language.Id;
                currentLanguageContent.PersonaId = persona.Id;
                currentLanguageContent.DeviceType = deviceTypeEnum.ToString();
                currentLanguageContent.Html = content;
                currentLanguageContent.CreatedByAdminUserProfileId = AdminContext.Current?.UserProfile?.Id;
                currentLanguageContent.ApprovedByAdminUserProfileId = AdminContext.Current?.UserProfile?.Id;
                currentLanguageContent.Revision = revision;
                this.contentRepository.Insert(currentLanguageContent);
            }
        }

        /// <summary>
        /// Content is always filtered by language. Persona and device are filtered only when the
        /// language is flagged for them, so otherwise any persona or device counts as a match. The
        /// new row still records the resolved persona and device.
        /// </summary>
        private static IEnumerable<Content> GenerateContentQuery(ContentManager contentManager, ILanguage language, Persona persona, DeviceType deviceType)
        {
            var contentQuery = contentManager.Contents.Where(o => o.LanguageId == language.Id);
            if (language.HasPersonaSpecificContent)
            {
                contentQuery = contentQuery.Where(o => o.Persona.Id == persona.Id);
            }

            if (language.HasDeviceSpecificContent)
            {
                contentQuery = contentQuery.Where(o => o.DeviceType.EqualsIgnoreCase(deviceType.ToString()));
            }

            return contentQuery;
        }

        private LanguageDto GetLanguage(IUnitOfWork unitOfWork, string languageCode)
        {
            if (!this.Languages.TryGetValue(languageCode, out LanguageDto language))
            {
                // A blank code selects the default language. Otherwise the first cached language
                // whose code matches, ignoring case, is used.
                language = languageCode.IsBlank()
                               ? unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault()
                               : unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().FirstOrDefault(o => o.LanguageCode.EqualsIgnoreCase(languageCode));

                this.Languages.TryAdd(languageCode, language);
            }

            return language;
        }

        private Persona GetPersona(IUnitOfWork unitOfWork, string personaName)
        {
            if (!this.Personas.TryGetValue(personaName, out Persona persona))
            {
                // A blank name selects the default persona. Otherwise the persona is looked up by
                // its natural key.
                persona = personaName.IsBlank()
                              ? unitOfWork.GetTypedRepository<IPersonaRepository>().GetDefault()
                              : unitOfWork.GetTypedRepository<IPersonaRepository>().GetByNaturalKey(personaName);

                this.Personas.TryAdd(personaName, persona);
            }

            return persona;
        }

        /// <summary>
        /// Resolves one FromProperty entry to a value. An unnamed entry or "default" gives an empty
        /// string when allowed. A value wrapped in double quotes is a literal. Anything else must
        /// be an existing column, and its cell is converted to a string.
        /// </summary>
        private string GetRowContent(DataRow row, string fromColumn, string description, bool returnEmptyIfNoColumn = true)
        {
            if (returnEmptyIfNoColumn)
            {
                if (fromColumn.IsBlank() || fromColumn.EqualsIgnoreCase("default"))
                {
                    return string.Empty;
                }
            }

            // Every double quote is stripped, so "\"Mobile\"" yields Mobile without reading the
            // row.
            if (fromColumn.StartsWith("\"") && fromColumn.EndsWith("\""))
            {
                return fromColumn.Replace("\"", string.Empty);
            }

            if (!row.Table.Columns.Contains(fromColumn))
            {
                throw new InvalidOperationException($"The DataRow does not contain a column named {fromColumn}. The FromProperty indicates that this column will contain the {description}.");
            }

            return row[fromColumn].ToString();
        }

        private string[] GetFromColumns(string fromProperty)
        {
            // More than four entries is an error. Fewer are padded with null by Array.Resize, so
            // the fixed indexes 0 to 3 in Execute always exist.
            var fromColumns = fromProperty.Split(',');
            if (fromColumns.Length > 4)
            {
                throw new InvalidOperationException("The FromProperty has a value of " + fromProperty + " but it can contain at most 4 column names seperated by a comma. Content,LanguageCode,PersonaName,DeviceType.");
            }

            Array.Resize(ref fromColumns, 4);
            return fromColumns;
        }

        private ContentManager GetContentManager(object modelObject, string toProperty, IUnitOfWork unitOfWork)
        {
            var property = this.GetProperty(modelObject, toProperty);

            // A property with no ContentManager yet gets a new one, named after the model's type,
            // which is inserted and assigned back to the model. Later rows for the same object
            // then reuse it.
            var contentManager = property.GetValue(modelObject) as ContentManager;
            if (contentManager == null)
            {
                contentManager = this.contentManagerRepository.Create();
                contentManager.Name = modelObject.GetType().Name;
                this.contentManagerRepository.Insert(contentManager);

                property.SetValue(modelObject, contentManager);
            }

            return contentManager;
        }

        private PropertyInfo GetProperty(object modelObject, string toProperty)
        {
            // The cache key uses only the short type name, so two types with the same name in
            // different namespaces share an entry.
            var key = modelObject.GetType().Name + ":" + toProperty;
            if (!this.Properties.TryGetValue(key, out PropertyInfo property))
            {
                property = modelObject.GetType().GetProperty(toProperty);

                if (property == null)
                {
                    throw new InvalidOperationException("Property " + toProperty + " does not exist in the object type " + modelObject.GetType().Name + ".");
                }

                // This requires the declared type to be exactly ContentManager. A property
                // declared as a subtype or a base type is rejected.
                if (property.PropertyType != typeof(ContentManager))
                {
                    throw new InvalidOperationException("Property " + toProperty + " on the object type " + modelObject.GetType().Name + " is not a ContentManager.");
                }

                this.Properties.TryAdd(key, property);
            }

            return property;
        }
    }
}
