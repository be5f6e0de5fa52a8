namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;
    using Jalnotec.WebFramework.Content;
    using System;
    using System.Collections.Generic;

    public class WidgetConvertParameter : ContentModelConvertParameter
    {
        /// <summary>
        /// Gets or sets the classic widget to convert.
        /// </summary>
        /// <value>The classic widget to convert.</value>
        public AbstractWidget ClassicWidget { get; set; }
    
        /// <summary>
        /// Gets or sets the website id.
        /// </summary>
        /// <value>The website id.</value>
        public Guid WebsiteId { get; set; }

        /// <summary>
        /// Maps classic content keys to new widget or node ids; parent lookups index it directly,
        /// so every referenced key must be present.
        /// </summary>
        public Dictionary<int, Guid> ContentKeyToIdMap { get; set; }

        /// <summary>
        /// Gets the spire node.
        /// </summary>
        /// <value>The spire node.</value>
        public Node SpireNode { get; set; }

        /// <summary>
        /// Gets the spire page.
        /// </summary>
        /// <value>The spire page.</value>
        public Page SpirePage { get; set; }

        /// <summary>
        /// Gets the parent content item.
        /// </summary>
        /// <value>The parent content item.</value>
        public ContentItem ParentContentItem { get; set; }
        
        /// <summary>
        /// Already-converted layout pages, searched for a layout zone whose name matches the
        /// widget's classic zone.
        /// </summary>
        public List<PageModel> LayoutPageModels { get; set; }
    }
}
