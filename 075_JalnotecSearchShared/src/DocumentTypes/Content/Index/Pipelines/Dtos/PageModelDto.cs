/*
 * A page's content model plus its node, type, website and widgets. A Type of NewsPage adds news
 * fields to the indexed body, and Widgets supply the rest.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class PageModelDto : ContentModelDto
    {
        public Guid NodeId { get; set; }

        public string Type { get; set; }

        public Guid WebsiteId { get; set; }

        public IList<WidgetModelDto> Widgets { get; set; } = new List<WidgetModelDto>();
    }
}
