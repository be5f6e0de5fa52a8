/*
 * Stores one named field value for a content node, identified by ContentKey, device type, and
 * optionally language and persona. The value sits in whichever typed column fits it: date,
 * decimal, int, string, bool or raw bytes. The row also carries its own publish and approval
 * state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("ContentItemField")]
    public class ContentItemField : EntityBase
    {
        public virtual int ContentKey { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DeviceType { get; set; } = string.Empty;

        public virtual Guid? LanguageId { get; set; }

        public virtual Guid? PersonaId { get; set; }

        public virtual bool IsSharedField { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string FieldType { get; set; } = Entities.FieldType.General.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string FieldName { get; set; } = string.Empty;

        /// <summary>
        /// The typed value columns are all nullable, and the one that is set depends on the field's
        /// kind.
        /// </summary>
        public virtual DateTimeOffset? DateTimeValue { get; set; }    

        public virtual decimal? DecimalValue { get; set; }

        public virtual int? IntValue { get; set; }

        public virtual string StringValue { get; set; }

        public virtual bool? BooleanValue { get; set; }

        public virtual byte[] ObjectValue { get; set; }

        public virtual DateTimeOffset? PublishOn { get; set; }

        public virtual DateTimeOffset? ApprovedOn { get; set; }

        public virtual DateTimeOffset? SubmittedForApprovalOn { get; set; }

        public virtual Guid? CreatedById { get; set; }

        public virtual Guid? ApprovedById { get; set; }

        public virtual bool IsRetracted { get; set; }

        public virtual Language Language { get; set; }

        public virtual Persona Persona { get; set; }

        /// <summary>
        /// Not virtual, unlike its neighbours, so derived types cannot override it.
        /// </summary>
        public bool IsRollback { get; set; } 
    }
}
