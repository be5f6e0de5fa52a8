/*
 * Maps one file attached to an email message, kept as raw bytes with its file name; neither has a
 * Required or length check.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("EmailMessageAttachment")]
    public class EmailMessageAttachment : EntityBase
    {
        public virtual Guid EmailMessageId { get; set; }

        public virtual byte[] File { get; set; }

        public string FileName { get; set; }
        
        public virtual EmailMessage EmailMessage { get; set; }
    }
}
