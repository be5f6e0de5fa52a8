/*
 * Maps one recipient address of an email message, along with the kind of address it is.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("EmailMessageAddress")]
    public class EmailMessageAddress : EntityBase
    {
        public virtual Guid EmailMessageId { get; set; }

        public virtual EmailMessage EmailMessage { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(254)]
        public virtual string EmailAddress { get; set; } = string.Empty;

        /// <summary>
        /// Stored as text and starts as the name of EmailMessageAddressType.To, so an address whose
        /// Type is never set is a To address.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Type { get; set; } = EmailMessageAddressType.To.ToString();
    }
}
