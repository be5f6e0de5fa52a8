/*
 * Holds one content item's field values in three groups: values without variants, values per
 * language Id, and values per combined language|deviceType|personaId key. That combined form is
 * the one the content builder looks up.
 */
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class ContentModelDto
    {
        public Guid Id { get; set; }

        public IDictionary<string, object> GeneralFields { get; set; } = new Dictionary<string, object>();

        // field, languageId, value
        public IDictionary<string, IDictionary<Guid, object>> TranslatableFields { get; set; } = new Dictionary<string, IDictionary<Guid, object>>();

        // field, [language, deviceType, personaId]+, value
        public IDictionary<string, IDictionary<string, object>> ContextualFields { get; set; } = new Dictionary<string, IDictionary<string, object>>();
    }
}
