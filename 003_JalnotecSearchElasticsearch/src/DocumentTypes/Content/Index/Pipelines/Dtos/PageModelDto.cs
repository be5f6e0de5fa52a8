/*
 * Page content model that adds a node id, a type, a website id and child widgets. A Type of
 * NewsPage makes CreateElasticsearchContent add the news fields.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class PageModelDto : ContentModelDto
    {
        public Guid NodeId { get; set; }
        public string Type { get; set; }
        public Guid WebsiteId { get; set; }

        public IList<WidgetModelDto> Widgets { get; set; } = new List<WidgetModelDto>();
    }
}
