/*
 * Stores compiled content and its map for a front-end resource.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("ThemeVersionResourceCompiledContent")]
    public class ThemeVersionResourceCompiledContent: EntityBase
    {
        /// <summary>
        /// Both IDs are nullable, so a row can exist without a preview or linked resource.
        /// </summary>
        public Guid? PreviewId { get; set; }
        public Guid? FrontEndResourceId { get; set; }
        public FrontEndResource FrontEndResource { get; set; }
        public virtual string CompiledContent { get; set; }
        public virtual string CompiledContentMap { get; set; }
    }
}
