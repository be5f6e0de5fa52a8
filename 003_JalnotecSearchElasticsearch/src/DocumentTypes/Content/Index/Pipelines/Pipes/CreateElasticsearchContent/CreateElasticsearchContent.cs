/*
 * Builds one ElasticsearchContent search document for a page in one website, language, persona and
 * device type combination. When the parameter carries an IndexableContentItem, its flat field rows
 * are narrowed by predicates from GetFilters and ranked by persona, device and publish date; that
 * path builds no document when no title or URL is found. Otherwise the PageModel DTO and its
 * widgets are read through language-keyed and context-keyed dictionaries. On both paths body
 * fragments are joined with spaces and HTML-decoded, and the Id concatenates page, language,
 * persona and device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Pipes.CreateElasticsearchContent
{
    public sealed class CreateElasticsearchContent : IPipe<CreateElasticsearchContentParameter, CreateElasticsearchContentResult>
    {
        public int Order => 100;

        public CreateElasticsearchContentResult Execute(IUnitOfWork unitOfWork, CreateElasticsearchContentParameter parameter, CreateElasticsearchContentResult result)
        {
            // A null IndexableContentItem selects the DTO-based path, which needs PageModel,
            // PageUrlInfo, Language, Persona and Website set on the parameter.
            if (parameter.IndexableContentItem == null)
            {
                return CreateSpireElasticsearchContent(parameter, result);
            }

            // Both filter sets keep only fields with the page item's own content key. The second
            // swaps the language rule for default-language matching and serves as the fallback for
            // Title and Url.
            var filters = GetFilters(parameter, forPageContentItemFieldsOnly: true);
            var defaultFilters = GetFilters(parameter, forPageContentItemFieldsOnly: true, defaultLanguage: true);

            // Title and Url search the requested language first and use default-language fields
            // only when that yields null. MetaDescription and MetaKeywords below get no such
            // fallback.
            var title = GetFieldStringValue("Title", parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType)
                ?? GetFieldStringValue("Title", parameter.IndexableContentItem.Fields, defaultFilters, parameter.Persona, parameter.DeviceType);

            var url = GetFieldStringValue("Url", parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType)
                ?? GetFieldStringValue("Url", parameter.IndexableContentItem.Fields, defaultFilters, parameter.Persona, parameter.DeviceType);

            // Without both a non-empty title and a non-empty URL, the result is returned with
            // ElasticsearchContent as it came in.
            if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(url))
            {
                return result;
            }

            // Body gets one Body value per content key from all fields, because GetFilters is
            // called without the page-key restriction, so widget fields count; NewsPage extras
            // follow. Id concatenates the page item Id, language Id, persona Id and the device
            // type's string form with no separators.
            result.ElasticsearchContent = new ElasticsearchContent
            {
                // note: include language id because multiple languages can have the same content.
                Body = HttpUtility.HtmlDecode(string.Join(" ", GetWidgetValues("Body", parameter.IndexableContentItem.Fields, GetFilters(parameter), parameter.Persona, parameter.DeviceType).Concat(PageSpecificFields(parameter.IndexableContentItem.PageContentItem.Class, parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType)))),
                ContentKey = parameter.IndexableContentItem.PageContentItem.ContentKey,
                DeviceType = parameter.DeviceType,
                Id = $"{parameter.IndexableContentItem.PageContentItem.Id}{parameter.Language.Id}{parameter.Persona.Id}{parameter.DeviceType}",
                LanguageId = parameter.Language.Id,
                MetaDescription = GetFieldStringValue("MetaDescription", parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType),
                MetaKeywords = GetFieldStringValue("MetaKeywords", parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType),
                PageType = parameter.IndexableContentItem.PageContentItem.Class,
                PersonaId = parameter.Persona.Id,
                Title = title,
                Url = url,
                Version = parameter.Version,
                WebsiteId = parameter.Website.Id,
            };

            return result;
        }

        /// <summary>
        /// Returns predicates that ApplyFilters combines with AND. The lambdas capture parameter
        /// and run only when the query is enumerated.
        /// </summary>
        private static List<Func<ContentItemField, bool>> GetFilters(
            CreateElasticsearchContentParameter parameter,
            bool forPageContentItemFieldsOnly = false,
            bool defaultLanguage = false)
        {
            // When defaultLanguage is set, any field in a default language or with no language
            // matches. Otherwise a field matches when its language equals the requested one, and a
            // field with no language matches only when the requested language is the default.
            var filters = new List<Func<ContentItemField, bool>>
            {
                // Language
                o => defaultLanguage
                    ? !o.LanguageId.HasValue || o.Language.IsDefault
                    : o.LanguageId?.Equals(parameter.Language.Id) == true
                    || (parameter.Language.IsDefault && o.LanguageId == null),
            };

            // Keeps only fields whose ContentKey equals the page item's key, which excludes widget
            // fields.
            if (forPageContentItemFieldsOnly)
            {
                // Field Type
                filters.Add(o => o.ContentKey == parameter.IndexableContentItem.PageContentItem.ContentKey);
            }

            // The persona and device filters are added only when the language has such specific
            // content. Otherwise every persona and device passes, and only the ordering in
            // GetFieldStringValue prefers a match. A field passes when it belongs to the requested
            // persona, to the default persona (which may be null) or to no persona.
            if (parameter.Language.HasPersonaSpecificContent)
            {
                // Persona
                filters.Add(o => o.PersonaId?.Equals(parameter.Persona.Id) == true
                                 || (o.PersonaId?.Equals(parameter.DefaultPersona?.Id) == true)
                                 || o.PersonaId == null);
            }

            // Applies the same three-way rule to device type, comparing string forms without
            // regard to case. A null or empty DeviceType on a field counts as shared.
            if (parameter.Language.HasDeviceSpecificContent)
            {
                // Device Type
                filters.Add(o => o.DeviceType.EqualsIgnoreCase(parameter.DeviceType.ToString())
                                 || o.DeviceType.EqualsIgnoreCase(parameter.DefaultDeviceType.ToString())
                                 || string.IsNullOrEmpty(o.DeviceType));
            }

            return filters;
        }

        /// <summary>
        /// Matches the field name without regard to case, then ranks with OrderByDescending, which
        /// puts true before false. An exact persona match wins first, then an exact device match,
        /// then the latest PublishOn; for example, an earlier persona-specific value beats a later
        /// generic one. Returns null when nothing matches, and the Title and Url fallbacks rely on
        /// that.
        /// </summary>
        private static string GetFieldStringValue(string fieldName, IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, DeviceTypeProvider.DeviceType deviceType)
        {
            return ApplyFilters(fields.Where(o => o.FieldName.EqualsIgnoreCase(fieldName)), filters)
                .OrderByDescending(o => o.PersonaId?.Equals(persona.Id) == true)
                .ThenByDescending(o => o.DeviceType.EqualsIgnoreCase(deviceType.ToString()))
                .ThenByDescending(o => o.PublishOn)
                .Select(o => o.StringValue)
                .FirstOrDefault();
        }

        private static IEnumerable<string> PageSpecificFields(string pageClass, IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, DeviceTypeProvider.DeviceType deviceType)
        {
            // Only a class of exactly NewsPage (case-sensitive) adds Summary and then
            // NewsContents, skipping blank values. The iterator runs lazily, when string.Join for
            // Body enumerates it.
            if (pageClass == "NewsPage")
            {
                // ReSharper disable once LoopCanBePartlyConvertedToQuery
                foreach (var fieldName in new[] { "Summary", "NewsContents" })
                {
                    var value = GetFieldStringValue(fieldName, fields, filters, persona, deviceType);

                    if (value.IsNotBlank())
                    {
                        yield return value;
                    }
                }
            }
        }

        /// <summary>
        /// Groups the matching fields by ContentKey and picks one value per group with the same
        /// ranking as GetFieldStringValue, so each content item adds at most one Body string.
        /// Groups keep the order in which their keys first appear.
        /// </summary>
        private static IEnumerable<string> GetWidgetValues(string fieldName, IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, DeviceTypeProvider.DeviceType deviceType)
        {
            return ApplyFilters(fields.Where(o => o.FieldName.EqualsIgnoreCase(fieldName)), filters)
                .GroupBy(o => o.ContentKey)
                .Select(o => o
                    .OrderByDescending(p => p.PersonaId?.Equals(persona.Id) == true)
                    .ThenByDescending(p => p.DeviceType.EqualsIgnoreCase(deviceType.ToString()))
                    .ThenByDescending(p => p.PublishOn)
                    .Select(p => p.StringValue)
                    .FirstOrDefault());
        }

        /// <summary>
        /// Folds the filters into a chain of Where calls. An empty filter list returns fields
        /// unchanged, and no filter runs until the result is enumerated.
        /// </summary>
        private static IEnumerable<ContentItemField> ApplyFilters(IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters)
            => filters.Aggregate(fields, (current, filter) => current.Where(filter));

        /// <summary>
        /// Title and Url come straight from PageUrlInfo, and the Id uses PageModel.Id in place of
        /// the content item Id. Missing meta fields become empty strings rather than null.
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
                PageId = parameter.PageModel.Id,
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
        /// Looks up key in TranslatableFields and returns false, with value null, when the key is
        /// absent or neither language yields a non-empty string. Stored values are cast to string,
        /// so entries must be strings or null.
        /// </summary>
        private bool GetTranslatableField(
            ContentModelDto contentModel,
            CreateElasticsearchContentParameter parameter,
            string key,
            out string value)
        {
            value = null;

            if (!contentModel.TranslatableFields.TryGetValue(key, out var localizedDictionary))
            {
                return false;
            }

            // Because && binds tighter than ||, the requested language is tried first.
            // DefaultLanguage is tried only when the first value is missing or empty, and only if
            // DefaultLanguage is set.
            var hasValue = localizedDictionary.TryGetValue(parameter.Language.Id, out var defaultValue)
                && !string.IsNullOrEmpty((string)defaultValue)
                || parameter.DefaultLanguage != null
                && localizedDictionary.TryGetValue(
                    parameter.DefaultLanguage.Id,
                    out defaultValue)
                && !string.IsNullOrEmpty((string)defaultValue);

            if (hasValue)
            {
                value = (string)defaultValue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Yields body fragments in order: for a NewsPage, newsSummary and then newsContent; then,
        /// for each widget, its text translation followed by its contextual content.
        /// GetTranslatableField already drops empty translations.
        /// </summary>
        private IEnumerable<string> GetSpireWidgetValues(CreateElasticsearchContentParameter parameter)
        {
            if (parameter.PageModel.Type == "NewsPage")
            {
                foreach (var field in new[] { "newsSummary", "newsContent" })
                {
                    if (GetTranslatableField(parameter.PageModel, parameter, field, out var value) && value.IsNotBlank())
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

                // A widget without a content entry adds only its text.
                if (widget.ContextualFields.TryGetValue("content", out var contentDictionary))
                {
                    var content = GetContent(parameter, contentDictionary);
                    if (content != null)
                    {
                        yield return content;
                    }
                }
            }
        }

        /// <summary>
        /// Tries keys of the form language|device|persona, with language as the outer loop, then
        /// device, then persona, and returns the first hit or null. With language L (default D),
        /// device X (default Y) and persona P (default Q), the order is L|X|P, L|X|Q, L|Y|P, L|Y|Q,
        /// D|X|P and so on, so the requested language always beats the default one. Distinct
        /// removes a default equal to its requested value, and a null default language or persona
        /// is skipped.
        /// </summary>
        private string GetContent(CreateElasticsearchContentParameter parameter, IDictionary<string, object> dictionary)
        {
            var langIds = new[] { (Guid?)parameter.Language.Id, parameter.DefaultLanguage?.Id }.Where(o => o.HasValue).Distinct();
            var devices = new[] { parameter.DeviceType, parameter.DefaultDeviceType }.Distinct();
            var personaIds = new[] { (Guid?)parameter.Persona.Id, parameter.DefaultPersona?.Id }.Where(o => o.HasValue).Distinct();

            foreach (var langId in langIds)
            {
                foreach (var device in devices)
                {
                    foreach (var personaId in personaIds)
                    {
                        if (dictionary.TryGetValue(langId + "|" + device + "|" + personaId, out var o))
                        {
                            return (string)o;
                        }
                    }
                }
            }

            return null;
        }
    }
}
