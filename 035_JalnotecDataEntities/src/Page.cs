/*
 * Describes a page variant in the content schema, tied to a node, an optional rule manager and an
 * optional layout page, with its versions held in PageVersions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Data.Entities.Attributes;

namespace Jalnotec.Data.Entities
{
    [Table("Page", Schema = "content")]
    [NaturalKeyResolverSerializeId]
    public class Page : EntityBase
    {
        /// <summary>
        /// NodeId is not virtual, unlike the other members here, so subclasses cannot override it.
        /// </summary>
        public Guid NodeId { get; set; }
        public virtual Node Node { get; set; }
        public virtual Guid? RuleManagerId { get; set; }
        public virtual RuleManager RuleManager { get; set; }

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string VariantName { get; set; } = string.Empty;

        public virtual bool IsDefaultVariant { get; set; }
        public virtual bool IsShared { get; set; }

        /// <summary>
        /// LayoutPageId has no matching navigation on this entity. It is the only property marked
        /// NaturalKeyResolverSerialize, alongside the class-level NaturalKeyResolverSerializeId.
        /// </summary>
        [NaturalKeyResolverSerialize]
        public virtual Guid? LayoutPageId { get; set; }

        public virtual ICollection<PageVersion> PageVersions { get; set; } = new HashSet<PageVersion>();
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AllowedForPageType { get; set; } = string.Empty;
        /// <summary>
        /// Has no Required or StringLength attribute, so validation neither rejects null nor caps
        /// its length.
        /// </summary>
        public virtual string TemplateHash { get; set; } = string.Empty;
    }
}
