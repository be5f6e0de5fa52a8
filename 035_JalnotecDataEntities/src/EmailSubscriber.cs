/*
 * Maps a subscriber whose natural key is an email address of up to 256 characters, with the lists
 * it belongs to held in a many-sided collection.
 */
namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("EmailSubscriber")]
    public class EmailSubscriber : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        [NaturalKeyField]
        public virtual string Email { get; set; } = string.Empty;
        
        public virtual ICollection<EmailList> EmailLists { get; set; } = new HashSet<EmailList>();
    }
}
