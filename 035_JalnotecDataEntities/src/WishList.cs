/*
 * Persists a named wish list tied to a user profile, a customer or both. It carries sharing
 * settings, its products, shares and email schedules, per-user favorite, hide and tag records, and
 * an optional rule manager. ShareOption holds one of the ShareOptionType strings and starts as
 * Private.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WishList")]
    public class WishList : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 0)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// The natural key is Name, then UserProfileId, then CustomerId. Both ids are nullable, so
        /// either part of the key may be empty.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual Guid? UserProfileId { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid? CustomerId { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        /// <summary>
        /// ModifiedByUserProfileId references a user profile separate from UserProfileId and is
        /// nullable.
        /// </summary>
        public Guid? ModifiedByUserProfileId { get; set; }

        public virtual UserProfile ModifiedByUserProfile { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShareOption { get; set; } = WishList.ShareOptionType.Private;

        [Required(AllowEmptyStrings = true)]
        [StringLength(300)]
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Each collection starts as an empty HashSet, so a new wish list can take products, shares
        /// and schedules without null checks.
        /// </summary>
        public virtual ICollection<WishListEmailSchedule> WishListEmailSchedules { get; set; } = new HashSet<WishListEmailSchedule>();

        public virtual ICollection<WishListShare> WishListShares { get; set; } = new HashSet<WishListShare>();

        public virtual ICollection<WishListProduct> WishListProducts { get; set; } = new HashSet<WishListProduct>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string SharedBy { get; set; } = string.Empty;

        public bool AllowEdit { get; set; }

        public bool IsGlobal { get; set; }

        public virtual ICollection<Customer> GlobalCustomers { get; set; } = new HashSet<Customer>();

        public bool IsDynamic { get; set; }

        /// <summary>
        /// RuleManagerId is nullable, so a wish list may have no rule manager.
        /// </summary>
        public virtual RuleManager RuleManager { get; set; }

        public virtual Guid? RuleManagerId { get; set; }

        public virtual ICollection<UserProfileWishListFavorite> UserProfileWishListFavorites { get; set; } = new HashSet<UserProfileWishListFavorite>();

        public virtual ICollection<UserProfileWishListHide> UserProfileWishListHides { get; set; } = new HashSet<UserProfileWishListHide>();

        public virtual ICollection<UserProfileWishListTag> UserProfileWishListTags { get; set; } = new HashSet<UserProfileWishListTag>();

        /// <summary>
        /// String constants for ShareOption. The property allows up to 50 characters, and each of
        /// these values fits.
        /// </summary>
        public class ShareOptionType
        {
            public const string Private = "Private";
            public const string IndividualUsers = "IndividualUsers";
            public const string AllCustomerUsers = "AllCustomerUsers";
            public const string Static = "Static";
        }
    }
}
