/*
 * Base content model that holds field values in three name-keyed dictionaries. Translatable values
 * are keyed by language Guid, and contextual values are keyed by a string. All three start empty
 * rather than null, so TryGetValue lookups need no null check.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class ContentModelDto
    {
         public Guid Id { get; set; }
          public IDictionary<string, object> GeneralFields { get; set; } = new Dictionary<string, object>();
          public IDictionary<string, IDictionary<Guid, object>> TranslatableFields { get; set; } 
              =  new Dictionary<string, IDictionary<Guid, object>>();

          public IDictionary<string, IDictionary<string, object>> ContextualFields { get; set; }
             =  new Dictionary<string, IDictionary<string, object>>();
    }
}
