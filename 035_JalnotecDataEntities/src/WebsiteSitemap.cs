/*
 * Stores one sitemap XML document per row for a website, tagged with domain, microsite identifier
 * and file name. Unlike the join entities, it has no natural key fields and no Website navigation
 * property.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("WebsiteSitemap")]
    public class WebsiteSitemap : EntityBase
    {
        public virtual Guid WebsiteId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Domain { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(450)]
        public virtual string MicrositeIdentifier { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Filename { get; set; } = string.Empty;

        /// <summary>
        /// The xml column type asks the database for its XML type, so the stored text must parse as
        /// XML.
        /// </summary>
        [Column(TypeName = "xml")]
        [Required(AllowEmptyStrings = true)]
        public virtual string Xml { get; set; } = string.Empty;
    }
}
