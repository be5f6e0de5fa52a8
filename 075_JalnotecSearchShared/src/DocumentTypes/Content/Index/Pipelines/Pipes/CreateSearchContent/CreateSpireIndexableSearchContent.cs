/*
 * Builds a search document from a page model when IndexableContentItem is null, the case
 * CreateIndexableSearchContent skips. Title and Url come straight from PageUrlInfo. Meta fields
 * and body text come from the page's and widgets' translatable and contextual fields, with the
 * requested language tried before the default. GetSpireWidgetValues yields body pieces lazily,
 * which Execute joins with spaces and HTML-decodes.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Dtos;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Pipes.CreateSearchContent
{
    public sealed class CreateSpireIndexableSearchContent
        : IPipe<CreateSearchContentParameter, CreateSearchContentResult>
    {
        public int Order => 100;

        public CreateSearchContentResult Execute(
            IUnitOfWork unitOfWork,
            CreateSearchContentParameter parameter,
            CreateSearchContentResult result)
        {
            // A set IndexableContentItem is handled by CreateIndexableSearchContent, so the result
            // is returned unchanged.
            if (parameter.IndexableContentItem != null)
            {
                return result;
            }

            var body = string.Join(" ", GetSpireWidgetValues(parameter));

            // The Id joins page id, language id, persona id and device type, one document per
            // combination. Unlike the other pipe, missing meta fields become empty strings rather
            // than null.
            result.SearchContent = new SearchContent
            {
                Body = System.Web.HttpUtility.HtmlDecode(body),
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
        /// Returns true with the requested language's value if non-empty, else with the default
        /// language's value if a default exists and that value is non-empty. Otherwise it returns
        /// false and a null value. An empty requested-language text with a non-empty
        /// default-language text thus yields the default text.
        /// </summary>
        private bool GetTranslatableField(ContentModelDto contentModel, CreateSearchContentParameter parameter, string key, out string value)
        {
            value = null;
            if (!contentModel.TranslatableFields.TryGetValue(key, out var translatableValues))
            {
                return false;
            }

            if (translatableValues.TryGetValue(parameter.Language.Id, out var translatableValue) && !string.IsNullOrEmpty((string)translatableValue)
                || parameter.DefaultLanguage != null && translatableValues.TryGetValue(parameter.DefaultLanguage.Id, out translatableValue) && !string.IsNullOrEmpty((string)translatableValue))
            {
                value = (string)translatableValue;
                return true;
            }

            return false;
        }

        private IEnumerable<string> GetSpireWidgetValues(CreateSearchContentParameter parameter)
        {
            // News pages put their newsSummary and newsContent values ahead of all widget text,
            // skipping blank ones.
            if (parameter.PageModel.Type == "NewsPage")
            {
                foreach (var key in new[] { "newsSummary", "newsContent" })
                {
                    if (GetTranslatableField(parameter.PageModel, parameter, key, out var value) && value.IsNotBlank())
                    {
                        yield return value;
                    }
                }
            }

            foreach (var widget in parameter.PageModel.Widgets)
            {
                // A widget's non-empty text is yielded first, and the same widget may still add
                // one contextual content value below.
                if (GetTranslatableField(widget, parameter, "text", out var widgetValue))
                {
                    yield return widgetValue;
                }

                // Keys of the form language|device|persona are tried from most to least specific:
                // requested language before default, then requested device before default, then
                // requested persona before default. With all defaults present that is up to eight
                // keys, and a null default language or persona skips its keys.
                if (widget.ContextualFields.TryGetValue("content", out var contextualValues))
                {
                    foreach (var languageId in new[] { parameter.Language.Id, parameter.DefaultLanguage?.Id })
                    {
                        if (!languageId.HasValue)
                        {
                            continue;
                        }

                        foreach (var deviceType in new[] { parameter.DeviceType, parameter.DefaultDeviceType })
                        {
                            foreach (var personaId in new[] { parameter.Persona.Id, parameter.DefaultPersona?.Id })
                            {
                                if (!personaId.HasValue)
                                {
                                    continue;
                                }

                                if (contextualValues.TryGetValue($"{languageId}|{deviceType}|{personaId}", out var value))
                                {
                                    yield return (string)value;
                                    // The first matching key ends the search for this widget; later
                                    // widgets still add their text to the body.
                                    goto NextWidget;
                                }
                            }
                        }
                    }
                }

                NextWidget:;
            }
        }
    }
}
