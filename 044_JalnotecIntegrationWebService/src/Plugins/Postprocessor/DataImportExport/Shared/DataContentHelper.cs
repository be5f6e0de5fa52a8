/*
 * Reads a content value out of a spreadsheet row and stores it on the content manager of an
 * imported entity, as a draft revision that can also be marked as published. GetContentProperties
 * builds one "Content" entry from either a "CurrentDefaultContent" column or a set of
 * "Content."-prefixed columns. The entry holds five parts joined by the null character.
 * ProcessContent splits that entry, resolves the language and persona, and then reuses or creates
 * a draft whose Html it sets. CreateContent reads the repository field that ProcessContent
 * assigns, so ProcessContent must run first with the same unit of work. The default language and
 * persona are cached on the instance after the first GetContentProperties call.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Admin;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

    /// <summary>
    /// Class DataContentHelper.
    /// Implements the <see cref="Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces.IDataContentHelper" />
    /// Implements the <see cref="Jalnotec.Core.Interfaces.Dependency.IDependency" />
    /// </summary>
    /// <seealso cref="Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces.IDataContentHelper" />
    /// <seealso cref="Jalnotec.Core.Interfaces.Dependency.IDependency" />
    public class DataContentHelper : IDataContentHelper, IDependency
    {
        /// <summary>
        /// The content manager repository
        /// </summary>
        private IRepository<ContentManager> contentManagerRepository;
        /// <summary>
        /// The content repository
        /// </summary>
        private IRepository<Content> contentRepository;
        /// <summary>
        /// The default persona
        /// </summary>
        private Persona defaultPersona;
        /// <summary>
        /// The default language
        /// </summary>
        private Language defaultLanguage;

        /// <summary>
        /// The default device
        /// </summary>
        private const string DefaultDevice = "Desktop";

        /// <summary>
        /// Processes the content.
        /// </summary>
        /// <param name="spreadsheetValues">The spreadsheet values.</param>
        /// <param name="storedEntity">The stored entity.</param>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="ignoreBlankFields">if set to <c>true</c> [ignore blank fields].</param>
        /// <exception cref="DataException">
        /// Content is in the wrong format.
        /// or
        /// Language " + languageLanguageCode + " is not defined in the system.
        /// or
        /// Persona " + personaPersonaCode + " is not defined in the system.
        /// or
        /// PublishToProductionOn " + publishToProductionOnValue + " is not in a correct DateTimeOffset format.
        /// </exception>
        public virtual void ProcessContent(Dictionary<string, string> spreadsheetValues, IBusinessObject storedEntity, IUnitOfWork unitOfWork, bool ignoreBlankFields = false)
        {
            // Both repositories are reassigned on every call, so CreateContent always works
            // against the unit of work passed in here.
            contentManagerRepository = unitOfWork.GetRepository<ContentManager>();
            contentRepository = unitOfWork.GetRepository<Content>();

            // The property is found by reflection on the runtime type. An entity without a
            // ContentManager property is skipped, and any "Content" entry stays in the dictionary
            // because the removal below is never reached.
            var contentManagerProperty = storedEntity.GetType().GetProperty("ContentManager");
            if (contentManagerProperty == null)
            {
                return;
            }

            var contentManager = (ContentManager)contentManagerProperty.GetValue(storedEntity);
            if (contentManager == null)
            {
                // The manager is created and attached before the "Content" key is checked, so an
                // entity gets a manager even when its row carries no content.
                contentManager = contentManagerRepository.Create();
                contentManager.Name = storedEntity.GetType().Name;
                storedEntity.GetType().GetProperty("ContentManager").SetValue(storedEntity, contentManager);
            }

            if (!spreadsheetValues.TryGetValue("Content", out var contentValue))
            {
                return;
            }

            // For example, "en-us\0Web\0Desktop\0\0<p>Hi</p>" splits into five parts, and the
            // fourth part (the publish date) is empty. Html that itself contains a null character
            // gives more than five parts and is rejected.
            var splitValue = contentValue.Split('\0');
            const int ValueSplitLength = 5;
            if (splitValue.Length != ValueSplitLength)
            {
                throw new DataException("Content is in the wrong format.");
            }

            // The entry is removed only after its format has been accepted, so a rejected value
            // stays in the dictionary.
            spreadsheetValues.Remove("Content");

            var languageLanguageCode = splitValue[0];
            var personaPersonaCode = splitValue[1];
            var deviceType = splitValue[2];
            var publishToProductionOnValue = splitValue[3];
            var html = splitValue[4];

            // Language and persona are looked up by their natural keys. GetContentProperties
            // supplies the persona's Name as that key.
            Language language = unitOfWork.GetRepository<Language>().GetByNaturalKey(
                languageLanguageCode);
            if (language == null)
            {
                throw new DataException("Language " + languageLanguageCode + " is not defined in the system.");
            }

            Persona persona =
                unitOfWork.GetRepository<Persona>().GetByNaturalKey(personaPersonaCode);
            if (persona == null)
            {
                throw new DataException("Persona " + personaPersonaCode + " is not defined in the system.");
            }

            // A default DateTimeOffset equals DateTimeOffset.MinValue. An empty publish part
            // therefore leaves this at MinValue, and the check below reads MinValue as "do not
            // publish".
            var publishToProductionOn = new DateTimeOffset();
            if (!string.IsNullOrEmpty(splitValue[3])
                && !DateTimeOffset.TryParse(publishToProductionOnValue, out publishToProductionOn))
            {
                throw new DataException("PublishToProductionOn " + publishToProductionOnValue + " is not in a correct DateTimeOffset format.");
            }

            // Blank html with ignoreBlankFields leaves the content untouched. Language, persona
            // and date have already been validated by this point, and a manager may already have
            // been created.
            if (html.IsBlank() && ignoreBlankFields)
            {
                return;
            }

            var shouldPublish = !publishToProductionOn.Equals(DateTimeOffset.MinValue);
            var currentPublishedContent = this.GetCurrentPublishedContent(contentManager, language, persona, deviceType);
            // When publishing, nothing changes if the latest published revision already has the
            // same html, compared ignoring case. Without a publish date this check is skipped and
            // the draft is always written.
            if (shouldPublish && currentPublishedContent != null && currentPublishedContent.Html.EqualsIgnoreCase(html))
            {
                return;
            }

            // An existing draft for this language, persona and device is reused and overwritten.
            // Only when there is no draft is a new revision added.
            var currentDraftContent = this.GetCurrentDraftContent(contentManager, language, persona, deviceType);
            var content = currentDraftContent ?? this.CreateContent(contentManager, language, persona, deviceType, html);
            // This comparison is case-sensitive, unlike the published-content check above. For
            // newly created content the html already matches.
            if (!content.Html.Equals(html))
            {
                content.Html = html;
            }

            if (shouldPublish)
            {
                // Setting the publish date moves this content out of the draft set and into the
                // published set that the lookups below filter on.
                this.PublishContent(content, publishToProductionOn);
            }
        }

        /// <summary>
        /// Gets the content properties.
        /// </summary>
        /// <param name="spreadsheetProperties">The spreadsheet properties.</param>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <returns>KeyValuePair&lt;System.String, System.String&gt;.</returns>
        public virtual KeyValuePair<string, string> GetContentProperties(Dictionary<string, string> spreadsheetProperties, IUnitOfWork unitOfWork)
        {
            // Both defaults are cached for the life of the instance and are not re-read for later
            // units of work.
            if (this.defaultLanguage == null)
            {
                // First throws if no language is flagged as default.
                this.defaultLanguage = unitOfWork.GetRepository<Language>().GetTable().First(l => l.IsDefault);
            }

            if (this.defaultPersona == null)
            {
                this.defaultPersona = unitOfWork.GetTypedRepository<IPersonaRepository>().GetDefault();
            }

            // The current time is written into the legacy entry as its publish date, so content
            // from "CurrentDefaultContent" is always published. ProcessContent parses the time
            // back from its string form.
            var utcNow = DateTimeProvider.Current.Now;
            if (spreadsheetProperties.TryGetValue("CurrentDefaultContent", out var currentDefaultContentValue))
            {
                // This is to support backwards compatibility for users using the current feature
                var contentValue = this.defaultLanguage.LanguageCode + "\0" + this.defaultPersona.Name + "\0" + DefaultDevice + "\0" + utcNow + "\0" + currentDefaultContentValue;
                // Keys are removed when they match ignoring case. ToArray takes a snapshot first,
                // because the dictionary cannot be changed while it is being enumerated.
                foreach (var spreadsheetProperty in spreadsheetProperties.Where(o => o.Key.EqualsIgnoreCase("CurrentDefaultContent")).ToArray())
                {
                    spreadsheetProperties.Remove(spreadsheetProperty.Key);
                }

                // The legacy column takes precedence, and in that case any "Content."-prefixed
                // columns are left in the dictionary.
                return new KeyValuePair<string, string>("Content", contentValue);
            }

            // The prefix test is case-sensitive, but each part below is found by a
            // case-insensitive substring match. The first matching key wins.
            if (spreadsheetProperties.Any(o => o.Key.StartsWith("Content.")))
            {
                var languageProperty = spreadsheetProperties.FirstOrDefault(o => o.Key.ContainsCaseInsensitive("Content.Language"));
                var languageValue = (string)null;
                // FirstOrDefault on a KeyValuePair yields a pair with a null Key when no key
                // matches. A null Key therefore means "column absent".
                if (languageProperty.Key == null)
                {
                    languageValue = this.defaultLanguage.LanguageCode;
                }
                else
                {
                    languageValue = languageProperty.Value.Trim().IsBlank() ? this.defaultLanguage.LanguageCode : languageProperty.Value.Trim();
                }

                var personaProperty = spreadsheetProperties.FirstOrDefault(o => o.Key.ContainsCaseInsensitive("Content.Persona"));
                var personaValue = (string)null;
                if (personaProperty.Key == null)
                {
                    personaValue = this.defaultPersona.Name;
                }
                else
                {
                    personaValue = personaProperty.Value.Trim().IsBlank() ? this.defaultPersona.Name : personaProperty.Value.Trim();
                }

                var deviceTypeProperty = spreadsheetProperties.FirstOrDefault(o => o.Key.ContainsCaseInsensitive("Content.DeviceType"));
                var deviceTypeValue = (string)null;
                if (deviceTypeProperty.Key == null)
                {
                    deviceTypeValue = DefaultDevice;
                }
                else
                {
                    deviceTypeValue = deviceTypeProperty.Value.Trim().IsBlank() ? DefaultDevice : deviceTypeProperty.Value.Trim();
                }

                // An absent or blank publish column gives an empty part, so ProcessContent only
                // writes a draft.
                var publishToProductionOnProperty = spreadsheetProperties.FirstOrDefault(o => o.Key.ContainsCaseInsensitive("Content.PublishToProductionOn"));
                var publishToProductionOnValue = (string)null;
                if (publishToProductionOnProperty.Key == null)
                {
                    publishToProductionOnValue = string.Empty;
                }
                else
                {
                    publishToProductionOnValue = publishToProductionOnProperty.Value.Trim().IsBlank() ? string.Empty : publishToProductionOnProperty.Value.Trim();
                }

                // Html is trimmed but never replaced by a default, so a blank html column can
                // still hit the ignoreBlankFields check in ProcessContent.
                var htmlProperty = spreadsheetProperties.FirstOrDefault(o => o.Key.ContainsCaseInsensitive("Content.Html"));
                var htmlValue = (string)null;
                if (htmlProperty.Key == null)
                {
                    htmlValue = string.Empty;
                }
                else
                {
                    htmlValue = htmlProperty.Value.Trim();
                }

                // For example, if only Content.Language "fr" and Content.Html " <b>x</b> " are
                // present, the value is "fr\0" + default persona name + "\0Desktop\0\0<b>x</b>".
                var contentValue = languageValue + "\0" + personaValue + "\0" + deviceTypeValue + "\0" + publishToProductionOnValue + "\0" + htmlValue;
                // Only keys starting with exactly "Content." are removed, which matches the
                // case-sensitive test above.
                foreach (var spreadsheetProperty in spreadsheetProperties.Where(o => o.Key.StartsWith("Content.")).ToArray())
                {
                    spreadsheetProperties.Remove(spreadsheetProperty.Key);
                }

                return new KeyValuePair<string, string>("Content", contentValue);
            }

            // When no content columns exist, the returned pair has a null Key and a null Value.
            return new KeyValuePair<string, string>();
        }

        /// <summary>
        /// Gets the current published content.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        /// <param name="language">The language.</param>
        /// <param name="persona">The persona.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <returns>Content.</returns>
        protected virtual Content GetCurrentPublishedContent(ContentManager contentManager, Language language, Persona persona, string deviceType)
        {
            // Among the contents for this language, persona and device (device matched
            // case-sensitively) that have a publish date, the highest revision counts as current.
            return contentManager.Contents.Where(o => o.Language.Id == language.Id)
                .Where(o => o.Persona.Id == persona.Id)
                .Where(o => o.DeviceType == deviceType)
                .Where(o => o.PublishToProductionOn.HasValue)
                .OrderByDescending(o => o.Revision).FirstOrDefault();
        }

        /// <summary>
        /// Gets the current draft content.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        /// <param name="language">The language.</param>
        /// <param name="persona">The persona.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <returns>Content.</returns>
        protected virtual Content GetCurrentDraftContent(ContentManager contentManager, Language language, Persona persona, string deviceType)
        {
            // Drafts are contents with no publish date. The highest such revision is the one
            // reused.
            return contentManager.Contents.Where(o => o.Language.Id == language.Id)
                .Where(o => o.Persona.Id == persona.Id)
                .Where(o => o.DeviceType == deviceType)
                .Where(o => !o.PublishToProductionOn.HasValue)
                .OrderByDescending(o => o.Revision).FirstOrDefault();
        }

        /// <summary>
        /// Creates the content.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        /// <param name="language">The language.</param>
        /// <param name="persona">The persona.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="html">The HTML.</param>
        /// <returns>Content.</returns>
        protected virtual Content CreateContent(ContentManager contentManager, Language language, Persona persona, string deviceType, string html)
        {
            // contentRepository is null until ProcessContent has run.
            var content = this.contentRepository.Create();
            content.Language = language;
            content.Persona = persona;
            content.DeviceType = deviceType;
            content.Html = html;
            // The creator id stays null when there is no admin context or no user profile.
            content.CreatedByAdminUserProfileId = AdminContext.Current?.UserProfile?.Id;
            content.ContentManager = contentManager;
            content.ContentManagerId = contentManager.Id;
            // The revision is one more than the highest revision of any draft or published content
            // for the same language, persona and device (device compared ignoring case). For
            // example, revisions 1, 2 and 3 give 4, and no earlier contents give 0 + 1 = 1.
            content.Revision = contentManager
                .Contents.Where(c => c.Language.Id.Equals(language.Id) && c.DeviceType.EqualsIgnoreCase(deviceType) && c.Persona.Id.Equals(persona.Id))
                .OrderByDescending(c => c.Revision)
                .Select(c => c.Revision)
                .FirstOrDefault() + 1;

            // Adding the content to the manager's collection makes later lookups on this manager
            // find it as the current draft.
            contentManager.Contents.Add(content);

            return content;
        }

        /// <summary>
        /// Publishes the content.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="publishToProductionOn">The publish to production on.</param>
        protected virtual void PublishContent(Content content, DateTimeOffset publishToProductionOn)
        {
            // Approval fields that are already set keep their values. Only empty ones are filled,
            // with the publish date and the current admin's id.
            content.PublishToProductionOn = publishToProductionOn;
            content.SubmittedForApprovalOn = content.SubmittedForApprovalOn ?? publishToProductionOn;
            content.ApprovedOn = content.ApprovedOn ?? publishToProductionOn;
            content.ApprovedByAdminUserProfileId = content.ApprovedByAdminUserProfileId ?? AdminContext.Current?.UserProfile?.Id;
        }
    }
}
