/*
 * Entity in the content schema for one node of a website's content: ParentId links it to a parent
 * node, SortOrder gives its position, and Pages holds the pages attached to it.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Attributes;

    [Table("Node", Schema = "content")]
    [NaturalKeyResolverSerializeId]
    public class Node : EntityBase
    {
        /// <summary>
        /// Has no initializer and no Required, so it is null on a new node.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Nullable, so a node without a parent holds null here.
        /// </summary>
        [NaturalKeyResolverSerialize]
        public Guid? ParentId { get; set; }

        public int SortOrder { get; set; }

        public Guid? WebsiteId { get; set; }

        public virtual ICollection<Page> Pages { get; set; } = new HashSet<Page>();
    }
}
