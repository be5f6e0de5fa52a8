/*
 * Links a theme version to either a stored front-end resource or an external link. The natural key
 * is ThemeVersionId, the nullable FrontEndResourceId and ExternalLink. The row also carries
 * compiled output with its map, a placement name stored as text and a sort order that defaults to
 * 1.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("ThemeVersionResource")]
    public class ThemeVersionResource : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ThemeVersionId { get; set; }

        public virtual ThemeVersion ThemeVersion { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid? FrontEndResourceId { get; set; }

        public virtual FrontEndResource FrontEndResource { get; set; }


        public string CompiledContent { get; set; } = string.Empty;

        public string CompiledContentMap { get; set; } = string.Empty;


        [NaturalKeyField(Order = 2)]
        [StringLength(2048)]
        public virtual string ExternalLink { get; set; } = string.Empty;


        [StringLength(100)]
        public virtual string DocumentPlacement { get; set; } = string.Empty;


        public virtual int SortOrder { get; set; } = 1;
    }
}
