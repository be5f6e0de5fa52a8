/*
 * A page's content model extended with its widgets, node Id, page type and website Id. A Type of
 * "NewsPage" makes the content builder add the news fields to the body.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class PageModelDto : ContentModelDto
    {
        public IList<WidgetModelDto> Widgets { get; set; } = new List<WidgetModelDto>();

        public Guid NodeId { get; set; }

        public string Type { get; set; }

        public Guid WebsiteId { get; set; }
    }
}
