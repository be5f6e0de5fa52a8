/*
 * Builds one ElasticsearchContent document for a page in a single language, persona and device
 * type, taking one of two paths. With an IndexableContentItem it filters the item's raw
 * ContentItemField rows and takes the best-ranked row for each field. Without one it reads the
 * PageModel, its widgets and PageUrlInfo. In both paths Body joins widget text and, for news
 * pages, the news fields with spaces, then HTML-decodes the result. Id concatenates page Id,
 * language Id, persona Id and device type with no separator.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Dtos;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Web;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Pipes.CreateElasticsearchContent
{
    public sealed class CreateElasticsearchContent : IPipe<CreateElasticsearchContentParameter, CreateElasticsearchContentResult>
    {
        public int Order => 100;

        public CreateElasticsearchContentResult Execute(IUnitOfWork unitOfWork, 
            CreateElasticsearchContentParameter parameter, CreateElasticsearchContentResult result)
        {
            // Without an indexable item the document comes from the page model, so PageModel and
            // PageUrlInfo must be set for this call.
            if (parameter.IndexableContentItem == null)
            {
                return this.CreateSpireElasticsearchContent(parameter, result);
            }

            // Both filter sets keep only rows with the page's own content key, so widget rows
            // cannot supply the title or URL. The second set selects default-language rows and
            // serves as the fallback.
            var languageSpecificFilters = GetFilters(parameter, true, false);
            var defaultLanguageFilters = GetFilters(parameter, true, true);
            // The ?? fallback only fires on null. An empty current-language title is not null, so
            // it stops the fallback and then fails the check below.
            var title = GetFieldStringValue("Title", parameter.IndexableContentItem.Fields, languageSpecificFilters, parameter.Persona, parameter.DeviceType) ?? GetFieldStringValue("Title", parameter.IndexableContentItem.Fields, defaultLanguageFilters, parameter.Persona, parameter.DeviceType);
            var url = GetFieldStringValue("Url", parameter.IndexableContentItem.Fields, languageSpecificFilters, parameter.Persona, parameter.DeviceType) ?? GetFieldStringValue("Url", parameter.IndexableContentItem.Fields, defaultLanguageFilters, parameter.Persona, parameter.DeviceType);
            // A page without a title or URL yields no document; this pipe leaves
            // ElasticsearchContent unset.
            if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(url))
            {
                return result;
            }

            // Body uses filters without the content-key restriction, so each widget contributes
            // its own Body value. The news fields use the current-language filters only, with no
            // default-language fallback, and so do MetaDescription and MetaKeywords, which can end
            // up null.
            result.ElasticsearchContent = new ElasticsearchContent
            {
                Body = HttpUtility.HtmlDecode(string.Join(" ", GetWidgetValues("Body", parameter.IndexableContentItem.Fields, GetFilters(parameter, false, false), parameter.Persona, parameter.DeviceType).Concat(PageSpecificFields(parameter.IndexableContentItem.PageContentItem.Class, parameter.IndexableContentItem.Fields, languageSpecificFilters, parameter.Persona, parameter.DeviceType)))),
                ContentKey = parameter.IndexableContentItem.PageContentItem.ContentKey,
                DeviceType = parameter.DeviceType,
                Id = $"{parameter.IndexableContentItem.PageContentItem.Id}{parameter.Language.Id}{parameter.Persona.Id}{parameter.DeviceType}",
                LanguageId = parameter.Language.Id,
                MetaDescription = GetFieldStringValue("MetaDescription", parameter.IndexableContentItem.Fields, languageSpecificFilters, parameter.Persona, parameter.DeviceType),
                MetaKeywords = GetFieldStringValue("MetaKeywords", parameter.IndexableContentItem.Fields, languageSpecificFilters, parameter.Persona, parameter.DeviceType),
                PageType = parameter.IndexableContentItem.PageContentItem.Class,
                PersonaId = parameter.Persona.Id,
                Title = title,
                Url = url,
                Version = parameter.Version,
                WebsiteId = parameter.Website.Id
            };

            return result;
        }

        /// <summary>
        /// Returns predicates that ApplyFilters combines with AND. The first chooses the language:
        /// default-language rows, or current-language rows plus unlanguaged rows when the current
        /// language is the default. Persona and device predicates are added only when the language
        /// enables that kind of variation.
        /// </summary>
        private static List<Func<ContentItemField, bool>> GetFilters(CreateElasticsearchContentParameter parameter, bool forPageContentItemFieldsOnly, bool defaultLanguage)
        {
            // A row with a null LanguageId counts as a default-language row.
            var result = new List<Func<ContentItemField, bool>>()
            {
                o => defaultLanguage ? (!o.LanguageId.HasValue || o.Language.IsDefault) 
                    : (o.LanguageId == parameter.Language.Id || (parameter.Language.IsDefault && o.LanguageId == null))
            };

            // Restricts rows to the page itself; without this, the rows of every widget on the
            // page also match.
            if (forPageContentItemFieldsOnly)
            {
                result.Add(
                    o => o.ContentKey == parameter.IndexableContentItem.PageContentItem.ContentKey);
            }

            // For example, with persona A and default persona D, rows for A, for D or with no
            // persona pass, and rows for any other persona are dropped.
            if (parameter.Language.HasPersonaSpecificContent)
            {
                result.Add(
                    o => o.PersonaId == parameter.Persona.Id || o.PersonaId == parameter.DefaultPersona?.Id || o.PersonaId == null);
            }

            // Device types are compared by name, ignoring case, against the current and the
            // default device type; rows with no device type always pass.
            if (parameter.Language.HasDeviceSpecificContent)
            {
                result.Add(
                    o => o.DeviceType.EqualsIgnoreCase(parameter.DeviceType.ToString()) || o.DeviceType.EqualsIgnoreCase(parameter.DefaultDeviceType.ToString()) || string.IsNullOrEmpty(o.DeviceType));
            }

            return result;
        }

        private static string GetFieldStringValue(string fieldName, IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType deviceType)
        {
            // Ranking puts rows for the exact persona first, then rows for the exact device type,
            // then the newest PublishOn. Null-persona and default-persona rows rank the same. For
            // persona A on mobile, an older row for A on desktop beats a newer unpersonalized
            // mobile row. The result is null when no row matches.
            return ApplyFilters(fields.Where(o => o.FieldName.EqualsIgnoreCase(fieldName)), filters)
                .OrderByDescending(o => o.PersonaId == null ? (bool?) false : o.PersonaId == persona.Id).ThenByDescending(o => o.DeviceType != null && o.DeviceType.EqualsIgnoreCase(deviceType.ToString())).ThenByDescending(o => o.PublishOn)
                .Select(o => o.StringValue).FirstOrDefault();
        }

        private static IEnumerable<string> PageSpecificFields(string pageClass, IEnumerable<ContentItemField> fields,
            IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType deviceType)
        {
            // Only NewsPage pages add fields here: Summary, then NewsContents, each resolved with
            // the caller's filters. Blank values are skipped.
            if (pageClass == "NewsPage")
            {
                var pageSpecificFieldNames = new [] { "Summary", "NewsContents" };

                foreach (var pageSpecificFieldName in pageSpecificFieldNames)
                {
                    var value = GetFieldStringValue(pageSpecificFieldName, fields, filters, persona, deviceType);
                    if (value.IsNotBlank())
                    {
                        yield return value;
                    }
                }
            }
        }

        private static IEnumerable<string> GetWidgetValues(string fieldName, IEnumerable<ContentItemField> fields,
            IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType deviceType)
        {
            // Gives one value per content key: each group is ranked like GetFieldStringValue and
            // its top StringValue is taken. Groups follow the order in which each key first
            // appears. A null top value becomes empty text when string.Join joins it.
            return ApplyFilters(fields.Where(o => o.FieldName.EqualsIgnoreCase(fieldName)), filters).GroupBy(o => o.ContentKey)
                .Select(o => o.OrderByDescending(p => p.PersonaId == null ? (bool?) false : p.PersonaId == persona.Id).ThenByDescending(
                    p => p.DeviceType != null && p.DeviceType.EqualsIgnoreCase(deviceType.ToString()))
                    .ThenByDescending(p => p.PublishOn).Select(p => p.StringValue).FirstOrDefault());
        }

        private static IEnumerable<ContentItemField> ApplyFilters(IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters)
        {
            // Each predicate is chained as a further Where, so a row must pass all of them. With
            // no filters the rows pass unchanged, and nothing is evaluated until the sequence is
            // enumerated.
            return filters.Aggregate(fields, (current, filter) => current.Where(filter));
        }

        /// <summary>
        /// Title and Url come straight from PageUrlInfo with no emptiness check. Meta fields use
        /// the translatable lookup and default to an empty string, and ContentKey is not set on
        /// this path.
        /// </summary>
        private CreateElasticsearchContentResult CreateSpireElasticsearchContent(CreateElasticsearchContentParameter parameter, CreateElasticsearchContentResult result)
        {
            result.ElasticsearchContent = new ElasticsearchContent
            {
                Body = HttpUtility.HtmlDecode(string.Join(" ", GetSpireWidgetValues(parameter))),
                DeviceType = parameter.DeviceType,
                Id = $"{parameter.PageModel.Id}{parameter.Language.Id}{parameter.Persona.Id}{parameter.DeviceType}",
                LanguageId = parameter.Language.Id,
                MetaDescription = GetTranslatableField(parameter.PageModel, parameter, "metaDescription", out var metaDescription) ? metaDescription : string.Empty,
                MetaKeywords = GetTranslatableField(parameter.PageModel, parameter, "metaKeywords", out var metaKeywords) ? metaKeywords : string.Empty,
                PageType = parameter.PageModel.Type,
                PersonaId = parameter.Persona.Id,
                Title = parameter.PageUrlInfo.Title,
                Url = parameter.PageUrlInfo.Url,
                Version = parameter.Version,
                WebsiteId = parameter.Website.Id
            };

            return result;
        }

        /// <summary>
        /// Tries the current language first, then DefaultLanguage when it is set; a value counts
        /// only if it is a non-empty string. For example, if the current language maps to "" and
        /// the default language to "Intro", this returns true with "Intro". Stored values must be
        /// strings or null, because the cast would throw otherwise.
        /// </summary>
        private bool GetTranslatableField(ContentModelDto contentModel, CreateElasticsearchContentParameter parameter, string key, out string value)
        {
            value = null;

            // Because && binds tighter than ||, the key must exist first and then either language
            // may match. valueObject keeps whatever the last lookup it ran found.
            if (contentModel.TranslatableFields.TryGetValue(key, out var valuesByLanguage)
                && (valuesByLanguage.TryGetValue(parameter.Language.Id, out var valueObject) && !string.IsNullOrEmpty((string)valueObject)
                    || parameter.DefaultLanguage != null && valuesByLanguage.TryGetValue(parameter.DefaultLanguage.Id, out valueObject) && !string.IsNullOrEmpty((string)valueObject)))
            {
                value = (string)valueObject;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Yields the Body parts in this order: newsSummary and newsContent for NewsPage pages,
        /// then each widget's translatable text followed by its contextual content.
        /// </summary>
        private IEnumerable<string> GetSpireWidgetValues(CreateElasticsearchContentParameter parameter)
        {
            if (parameter.PageModel.Type == "NewsPage")
            {
                var pageSpecificFieldNames = new[] { "newsSummary", "newsContent" };

                foreach (var pageSpecificFieldName in pageSpecificFieldNames)
                {
                    if (GetTranslatableField(parameter.PageModel, parameter, pageSpecificFieldName, out var value) && value.IsNotBlank())
                    {
                        yield return value;
                    }
                }
            }

            foreach (var widget in parameter.PageModel.Widgets)
            {
                if (GetTranslatableField(widget, parameter, "text", out var text))
                {
                    yield return text;
                }

                // Widget content varies by language, device and persona together, so it is
                // resolved through the combined keys in GetContent.
                if (widget.ContextualFields.TryGetValue("content", out var valuesByCombination))
                {
                    var content = GetContent(parameter, valuesByCombination);
                    if (content != null)
                    {
                        yield return content;
                    }
                }
            }
        }

        /// <summary>
        /// Tries keys from most to least specific and returns the first hit: current language
        /// before the default language, then current device before the default device, then current
        /// persona before the default persona. With languages L and D, devices X and Y, and
        /// personas P and Q, the order starts L|X|P, L|X|Q, L|Y|P. Null defaults are skipped, and
        /// Distinct means that equal current and default values are tried once.
        /// </summary>
        private string GetContent(CreateElasticsearchContentParameter parameter, IDictionary<string, object> dictionary)
        {
            Guid?[] languages = { parameter.Language.Id, parameter.DefaultLanguage?.Id };
            Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType[] deviceTypes = { parameter.DeviceType, parameter.DefaultDeviceType };
            Guid?[] personaIds = { parameter.Persona.Id, parameter.DefaultPersona?.Id };

            foreach (var language in languages.Where(o => o.HasValue).Distinct())
            {
                foreach (var deviceType in deviceTypes.Distinct())
                {
                    foreach (var personaId in personaIds.Where(o => o.HasValue).Distinct())
                    {
                        // The Guids appear in their default hyphenated form and the device type by
                        // its enum name, so stored keys must use that same form to be found.
                        if (dictionary.TryGetValue($"{language}|{deviceType}|{personaId}", out var valueObject))
                        {
                            return (string)valueObject;
                        }
                    }
                }
            }

            return null;
        }
    }
}
