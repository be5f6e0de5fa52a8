/*
 * Pairs a theme with a content item class and the optional content item template used for it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("ThemeContentItemTemplate")]
    public class ThemeContentItemTemplate : EntityBase
    {

        /// <summary>
        /// ThemeId has no navigation property or natural key marking, unlike the template
        /// reference.
        /// </summary>
        public virtual Guid ThemeId { get; set; }

        [NaturalKeyField]
        public virtual string ContentItemClass { get; set; }

        /// <summary>
        /// Nullable, so a class can be listed without a template.
        /// </summary>
        [NaturalKeyField]
        public virtual Guid? ContentItemTemplateId { get; set; }
        public virtual ContentItemTemplate ContentItemTemplate { get; set; }
    }
}
