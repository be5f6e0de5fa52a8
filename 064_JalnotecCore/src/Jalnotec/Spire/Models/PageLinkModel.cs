/*
 * Describes one node in a tree of page links: its title, URL, type, id, sort order, navigation and
 * search-engine visibility flags and optional publish time. Children starts null.
 */
namespace Jalnotec.Spire.Models
{
    using System;
    using System.Collections.Generic;

    public class PageLinkModel
    {
        public string Title { get; set; }

        public string Url { get; set; }

        public string Type { get; set; }

        public Guid Id { get; set; }

        public int SortOrder { get; set; }

        public bool ExcludeFromNavigation { get; set; }

        public bool HideFromSearchEngines { get; set; }

        public DateTimeOffset? PublishOn { get; set; }

        public IList<PageLinkModel> Children { get; set; }
    }
}
