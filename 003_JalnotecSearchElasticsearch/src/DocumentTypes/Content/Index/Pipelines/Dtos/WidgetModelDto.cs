/*
 * Widget content model that adds only a Type string.
 */
using System;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class WidgetModelDto : ContentModelDto
    {
        public string Type { get; set; }
    }
}
