/*
 * Maps one old URL to a new URL in the HtmlRedirect table, with OldUrl as the only natural key
 * field; both allow up to 300 characters and may be empty but not null under validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("HtmlRedirect")]
    public class HtmlRedirect : EntityBase, IHtmlRedirect, IEntityDto
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(300)]
        [NaturalKeyField]
        public virtual string OldUrl { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(300)]
        public virtual string NewUrl { get; set; } = string.Empty;
    }
}
