/*
 * Holds one saved payment card for a user profile in the UserPaymentProfile table, linked to its
 * owner through UserProfileId and the UserProfile navigation property. The natural key combines
 * UserProfileId, CardType, MaskedCardNumber and ExpirationDate, ranked by each attribute's Order
 * value rather than by declaration order. Text fields share one pattern: Required with
 * AllowEmptyStrings, so null fails validation but an empty string passes, plus a StringLength cap.
 * Each text default is string.Empty, so a new instance passes these checks before any field is
 * filled.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("UserPaymentProfile")]
    public class UserPaymentProfile : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid UserProfileId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string CardType { get; set; } = string.Empty;

        /// <summary>
        /// ExpirationDate is declared before MaskedCardNumber but carries Order 3, so it comes
        /// after MaskedCardNumber (Order 2) in the key. The full key order is UserProfileId,
        /// CardType, MaskedCardNumber, ExpirationDate.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 3)]
        public virtual string ExpirationDate { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 2)]
        public virtual string MaskedCardNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CardIdentifier { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CardHolderName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address3 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address4 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string City { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string State { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Country { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TokenScheme { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string AccountIdentifier { get; set; } = string.Empty;

        /// <summary>
        /// IsDefault is a plain flag; nothing in this class keeps it unique among one user's
        /// payment profiles.
        /// </summary>
        public virtual bool IsDefault { get; set; }

        public virtual UserProfile UserProfile { get; set; }
    }
}
