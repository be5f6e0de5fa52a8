/*
 * Maps the content schema's PageVersion table: one stored string Value per version of a page, with
 * publish time, rollback and approval flags and the publisher; the constructor starts Value and
 * PublishedBy as empty strings.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Data.Entities.Attributes;

namespace Jalnotec.Data.Entities
{
    [Table("PageVersion", Schema = "content")]
    [NaturalKeyResolverSerializeId]
    public class PageVersion : EntityBase, IPageModelContainer
    {
        public Guid PageId { get; set; }

        public virtual Page Page { get; set; }

        public DateTimeOffset? PublishOn { get; set; }

        public bool IsRollback { get; set; }

        public bool IsWaitingForApproval { get; set; }

        public string PublishedBy { get; set; }

        public string Value { get; set; }

        public PageVersion()
        {
            Value = string.Empty;
            PublishedBy = string.Empty;
        }
    }
}
