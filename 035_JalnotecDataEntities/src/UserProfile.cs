/*
 * Describes a site user as a UserProfile table row: identity and contact text, activation and
 * password state, display preferences, and links to related records. UserName alone is the natural
 * key. Optional single links pair a nullable Guid id with a navigation property: Currency,
 * Language, DefaultCustomer, DefaultWarehouse, and ApproverUserProfile, which points at another
 * UserProfile. One-to-many and many-to-many links are collections created empty, so callers can
 * add to them without a null check. Text columns use Required with AllowEmptyStrings and default
 * to string.Empty, so null is rejected while an empty string is accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("UserProfile")]
    public class UserProfile : EntityBase, IUserProfile
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        [NaturalKeyField(Order = 0)]
        public virtual string UserName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string FirstName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string LastName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Company { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Phone { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Extension { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Fax { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Position { get; set; } = string.Empty;

        /// <summary>
        /// The default stores the enum member's name as text, here the string "Activated" rather
        /// than a number. The column therefore expects UserActivationStatus member names of at most
        /// 50 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ActivationStatus { get; set; } = Enum.GetName(typeof(UserActivationStatus), UserActivationStatus.Activated);

        public virtual bool IsGuest { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string Email { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the other text properties, this one has no StringLength or Required attribute.
        /// Its length is not bounded by validation, and validation also accepts null.
        /// </summary>
        public virtual string RecentlyViewedProducts { get; set; } = string.Empty;

        /// <summary>
        /// Read through DateTimeProvider.Current each time an instance is constructed, so a new
        /// profile starts with its creation moment as the last password change.
        /// </summary>
        public virtual DateTimeOffset PasswordChangedOn { get; set; } = DateTimeProvider.Current.Now;

        public virtual Guid? DefaultCustomerId { get; set; }

        public virtual Guid? ApproverUserProfileId { get; set; }

        public virtual bool LimitExceededNotification { get; set; }

        public virtual bool DashboardIsHomepage { get; set; }

        public virtual Guid? CurrencyId { get; set; }

        public virtual bool IsPasswordChangeRequired { get; set; }

        public virtual bool HasRfqUpdates { get; set; }

        public virtual Guid? LanguageId { get; set; }

        public virtual DateTimeOffset? LastLoginOn { get; set; }

        public virtual bool IsDeactivated { get; set; }

        /// <summary>
        /// Like PasswordChangedOn, this starts at the construction moment, so a new instance is
        /// non-null here until null is assigned.
        /// </summary>
        public virtual DateTimeOffset? LastReactivatedOn { get; set; } = DateTimeProvider.Current.Now;

        public virtual DateTimeOffset? LastActivationEmailSentOn { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual Language Language { get; set; }

        /// <summary>
        /// Self-reference to another row of this same table through ApproverUserProfileId; a null
        /// id means no approver is linked.
        /// </summary>
        public virtual UserProfile ApproverUserProfile { get; set; }

        public virtual Customer DefaultCustomer { get; set; }

        public virtual ICollection<Customer> Customers { get; set; } = new HashSet<Customer>();

        public virtual ICollection<DashboardPanelPosition> DashboardPanelPositions { get; set; } = new HashSet<DashboardPanelPosition>();

        public virtual ICollection<MessageStatus> MessageStatuses { get; set; } = new HashSet<MessageStatus>();

        public virtual Guid? DefaultWarehouseId { get; set; }

        public virtual Warehouse DefaultWarehouse { get; set; }

        public virtual ICollection<UserPaymentProfile> UserPaymentProfiles { get; set; } = new HashSet<UserPaymentProfile>();

        public virtual bool EmailOptOutAbandonedCart { get; set; }

        public virtual ICollection<WishList> WishLists { get; set; } = new HashSet<WishList>();

        public virtual ICollection<Salesperson> Salespersons { get; set; } = new HashSet<Salesperson>();

        public virtual ICollection<EmailList> EmailLists { get; set; } = new HashSet<EmailList>();

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

        public virtual bool DisplayPricingAndInventory { get; set; }

        public virtual ICollection<WishListProduct> WishListProducts { get; set; } = new HashSet<WishListProduct>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DefaultFulfillmentMethod { get; set; } = string.Empty;

        /// <summary>
        /// These three flags default to true for new instances, unlike the other bool properties
        /// here, which start false.
        /// </summary>
        public virtual bool PunchOutAcceptPriceProvided { get; set; } = true;

        public virtual bool PunchOutUseProvidedShipToId { get; set; } = true;

        public virtual bool CarryOverUnusedMonthlyBalances { get; set; } = true;

        public virtual ICollection<UserProfileWishListFavorite> UserProfileWishListFavorites { get; set; } = new HashSet<UserProfileWishListFavorite>();

        public virtual ICollection<UserProfileWishListHide> UserProfileWishListHides { get; set; } = new HashSet<UserProfileWishListHide>();

        public virtual ICollection<UserProfileWishListTag> UserProfileWishListTags { get; set; } = new HashSet<UserProfileWishListTag>();
    }
}
