/*
 * Maps one revision of a content block for a content manager, tied to one persona and one language
 * and tracked through an approval flow. The three nullable dates record submission, approval and
 * scheduled publication. Creator and approver are optional admin profiles.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("Content")]
    public class Content : EntityBase
    {
        public virtual Guid ContentManagerId { get; set; }

        public virtual DateTimeOffset? SubmittedForApprovalOn { get; set; }

        public virtual DateTimeOffset? ApprovedOn { get; set; }

        public virtual DateTimeOffset? PublishToProductionOn { get; set; }

        public virtual Guid? CreatedByAdminUserProfileId { get; set; }

        public virtual Guid? ApprovedByAdminUserProfileId { get; set; }

        public virtual Guid PersonaId { get; set; }

        public virtual Guid LanguageId { get; set; }

        public virtual AdminUserProfile CreatedByAdminUserProfile { get; set; }

        public virtual ContentManager ContentManager { get; set; }

        public virtual AdminUserProfile ApprovedByAdminUserProfile { get; set; }

        public virtual Language Language { get; set; }

        public virtual Persona Persona { get; set; }

        /// <summary>
        /// Required with AllowEmptyStrings set, so validation rejects null but accepts an empty
        /// string; the same applies to every string like this.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Type { get; set; } = string.Empty;

        /// <summary>
        /// Has no StringLength, so its length is unbounded.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Html { get; set; } = string.Empty;

        /// <summary>
        /// Numbering starts at 1 for a new row.
        /// </summary>
        public virtual int Revision { get; set; } = 1;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DeviceType { get; set; } = string.Empty;
        
        /// <summary>
        /// Starts as "Unknown" rather than empty when nothing sets it.
        /// </summary>
        public virtual string GenerationType { get; set; } = "Unknown";
    }
}
