/*
 * Maps a row of the content schema's PageUrl table that ties a URL and title to a node, language
 * and website, with an optional PublishOn/PublishUntil window and flags for navigation, search
 * engines and sign-in.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("PageUrl", Schema = "content")]
    public class PageUrl : EntityBase
    {
        public PageUrl()
            : base()
        {
            // Url and Title start empty rather than null, so a freshly constructed row carries no
            // null strings.
            this.Url = string.Empty;
            this.Title = string.Empty;
        }

        public Guid NodeId { get; set; }

        public virtual Node Node { get; set; }

        public string Url { get; set; }

        public DateTimeOffset? PublishOn { get; set; }

        public DateTimeOffset? PublishUntil { get; set; }

        public Guid LanguageId { get; set; }

        public Guid WebsiteId { get; set; }

        public string Title { get; set; }

        public bool ExcludeFromNavigation { get; set; }

        public bool HideFromSearchEngines { get; set; }

        public bool ExcludeFromSignInRequired { get; set; }
    }
}
