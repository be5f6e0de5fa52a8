/*
 * Records one try at sending an email message: when it was made, when it was delivered, and any
 * error text.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Common.Providers;

    [Table("EmailMessageDeliveryAttempt")]
    public class EmailMessageDeliveryAttempt : EntityBase
    {
        public virtual Guid EmailMessageId { get; set; }

        public virtual DateTimeOffset AttemptedDateTime { get; set; } = DateTimeProvider.Current.Now;

        /// <summary>
        /// Stays null until a delivery time is set, while AttemptedDateTime is filled when the
        /// object is built.
        /// </summary>
        public virtual DateTimeOffset? DeliveredDate { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string ErrorMessage { get; set; } = string.Empty;

        public virtual EmailMessage EmailMessage { get; set; }
    }
}
