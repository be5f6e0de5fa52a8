/*
 * Builds a search document from a content item's field rows when IndexableContentItem is set.
 * GetFilters produces language, content-key, persona and device predicates, and ApplyFilters ANDs
 * them. GetFieldStringValue or GetWidgetValues then rank the surviving rows and pick values. Title
 * and Url fall back to language-less or default-language rows, and without both no document is
 * written. Its Order of 200 is above CreateSpireIndexableSearchContent's 100, and each pipe leaves
 * the result untouched on the other's input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Dtos;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Pipes.CreateSearchContent
{
    public sealed class CreateIndexableSearchContent
        : IPipe<CreateSearchContentParameter, CreateSearchContentResult>
    {
        public int Order => 200;

        public CreateSearchContentResult Execute(IUnitOfWork unitOfWork, CreateSearchContentParameter parameter, CreateSearchContentResult result)
        {
            // A null item is the page-model case handled by CreateSpireIndexableSearchContent, so
            // the result is returned unchanged.
            if (parameter.IndexableContentItem == null)
            {
                return result;
            }

            // Both sets keep only rows of the page's own content key. The first matches the
            // requested language; the fallback matches rows with no language or the default
            // language.
            var filters = GetFilters(parameter, true);
            var fallbackFilters = GetFilters(parameter, true, true);
            var title = GetFieldStringValue("Title", parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType)
                        ?? GetFieldStringValue("Title", parameter.IndexableContentItem.Fields, fallbackFilters, parameter.Persona, parameter.DeviceType);
            var url = GetFieldStringValue("Url", parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType)
                      ?? GetFieldStringValue("Url", parameter.IndexableContentItem.Fields, fallbackFilters, parameter.Persona, parameter.DeviceType);
            // Without both a title and a URL the item is not indexed, and any SearchContent
            // already on the result stays as it was.
            if (string.IsNullOrEmpty(title)
                || string.IsNullOrEmpty(url))
            {
                return result;
            }

            // Body rows are filtered without the content-key rule, so every content key in the
            // item contributes one Body value, while news fields come only from the page's own
            // rows. string.Join turns null values into empty text.
            var body = string.Join(" ", GetWidgetValues("Body", parameter.IndexableContentItem.Fields, GetFilters(parameter), parameter.Persona, parameter.DeviceType)
                .Concat(
                    PageSpecificFields(parameter.IndexableContentItem.PageContentItem.Class, parameter.IndexableContentItem.Fields, filters, parameter.Persona, parameter.DeviceType)));

            // The Id concatenates content item id, language id, persona id and device type, giving
            // each combination its own document. MetaDescription and MetaKeywords use only the
            // requested-language filters, with no fallback, and can be null.
            result.SearchContent = new SearchContent
            {
                Body = System.Web.HttpUtility.HtmlDecode(body),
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
                WebsiteId = parameter.Website.Id
            };

            return result;
        }

        /// <summary>
        /// The returned predicates are ANDed by ApplyFilters. With defaultLanguage set, the
        /// language rule keeps rows with no language or a default language. Otherwise it keeps rows
        /// in the requested language, plus language-less rows when that language is itself the
        /// default.
        /// </summary>
        private static List<Func<ContentItemField, bool>> GetFilters(
            CreateSearchContentParameter parameter,
            bool forPageContentItemFieldsOnly = false,
            bool defaultLanguage = false)
        {
            var filters = new List<Func<ContentItemField, bool>>
            {
                o => defaultLanguage
                    ? !o.LanguageId.HasValue || o.Language.IsDefault
                    : o.LanguageId == parameter.Language.Id ||
                      (parameter.Language.IsDefault ? !o.LanguageId.HasValue : false)
            };

            if (forPageContentItemFieldsOnly)
            {
                filters.Add(o => o.ContentKey == parameter.IndexableContentItem.PageContentItem.ContentKey);
            }

            // Rows are limited to the requested persona, the default persona or no persona only
            // when the language has persona-specific content; otherwise any persona passes.
            if (parameter.Language.HasPersonaSpecificContent)
            {
                filters.Add(o => o.PersonaId == parameter.Persona.Id || o.PersonaId == parameter.DefaultPersona?.Id || !o.PersonaId.HasValue);
            }

            // The device rule works the same way, admitting the requested device type, the default
            // one, or an empty device type.
            if (parameter.Language.HasDeviceSpecificContent)
            {
                filters.Add(o => o.DeviceType.EqualsIgnoreCase(parameter.DeviceType.ToString()) || o.DeviceType.EqualsIgnoreCase(parameter.DefaultDeviceType.ToString()) || string.IsNullOrEmpty(o.DeviceType));
            }

            return filters;
        }

        /// <summary>
        /// Orders matching rows by requested persona first, then requested device type, then latest
        /// PublishOn, and returns the top row's StringValue, or null if none pass. An older
        /// persona-specific Title therefore beats a newer generic one, and default-persona rows
        /// rank like rows without a persona.
        /// </summary>
        private static string GetFieldStringValue(string fieldName, IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, DeviceType deviceType)
        {
            return ApplyFilters(fields.Where(o => o.FieldName.EqualsIgnoreCase(fieldName)), filters)
                .OrderByDescending(o => o.PersonaId == persona.Id)
                .ThenByDescending(o => o.DeviceType.EqualsIgnoreCase(deviceType.ToString()))
                .ThenByDescending(o => o.PublishOn)
                .Select(o => o.StringValue)
                .FirstOrDefault();
        }

        /// <summary>
        /// Only pages of class NewsPage add text: their Summary and then NewsContents values,
        /// skipping blank ones.
        /// </summary>
        private static IEnumerable<string> PageSpecificFields(string pageClass, IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, DeviceType deviceType)
        {
            if (pageClass == "NewsPage")
            {
                foreach (var field in new[] { "Summary", "NewsContents" })
                {
                    var value = GetFieldStringValue(field, fields, filters, persona, deviceType);
                    if (value.IsNotBlank())
                    {
                        yield return value;
                    }
                }
            }
        }

        /// <summary>
        /// Groups the filtered rows by ContentKey and picks one value per group with the same
        /// ranking as GetFieldStringValue, so each content key contributes a single Body string.
        /// The sequence is lazy and is enumerated by string.Join.
        /// </summary>
        private static IEnumerable<string> GetWidgetValues(string fieldName, IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters, Persona persona, DeviceType deviceType)
        {
            return ApplyFilters(fields.Where(o => o.FieldName.EqualsIgnoreCase(fieldName)), filters)
                .GroupBy(o => o.ContentKey)
                .Select(o => o
                    .OrderByDescending(p => p.PersonaId == persona.Id)
                    .ThenByDescending(p => p.DeviceType.EqualsIgnoreCase(deviceType.ToString()))
                    .ThenByDescending(p => p.PublishOn)
                    .Select(p => p.StringValue)
                    .FirstOrDefault());
        }

        /// <summary>
        /// Chains one Where per predicate, so a row must pass every filter; an empty filter list
        /// leaves the fields unfiltered.
        /// </summary>
        private static IEnumerable<ContentItemField> ApplyFilters(IEnumerable<ContentItemField> fields, IEnumerable<Func<ContentItemField, bool>> filters)
        {
            return filters.Aggregate(fields, (current, filter) => current.Where(filter));
        }
    }
}
