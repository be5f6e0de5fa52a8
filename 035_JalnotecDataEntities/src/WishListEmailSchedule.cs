/*
 * Database entity for a recurring wish-list email, one per wish list and user, mapped to the
 * WishListEmailSchedule table. Its constructor sets defaults: weekly, interval 1, on Sunday,
 * starting at DateTimeProvider.Current.Now, with an empty message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("WishListEmailSchedule")]
    public class WishListEmailSchedule : EntityBase
    {
        public WishListEmailSchedule()
        {
            // Stored as the enum member's name, so renaming Weekly or Monthly changes what is
            // saved and matched.
            RepeatPeriod = RepeatPeriodType.Weekly.ToString();
            RepeatInterval = 1;
            SendDayOfWeek = DayOfWeek.Sunday.ToString();
            StartDate = DateTimeProvider.Current.Now;
            Message = string.Empty;
        }

        /// <summary>
        /// WishListId and then UserProfileId together form the natural key.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid WishListId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid UserProfileId { get; set; }

        [Required]
        [StringLength(50)]
        public virtual string RepeatPeriod { get; set; }

        public virtual int RepeatInterval { get; set; }

        /// <summary>
        /// May be empty but not null; the constructor sets it to a DayOfWeek name.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string SendDayOfWeek { get; set; }

        public virtual int SendDayOfMonth { get; set; }

        public virtual DateTimeOffset StartDate { get; set; }

        public virtual DateTimeOffset? EndDate { get; set; }

        public virtual DateTimeOffset? LastDateSent { get; set; }

        /// <summary>
        /// Starts empty so that the Required check, which rejects null even when empty strings are
        /// allowed, passes for a new schedule.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string Message { get; set; }

        public virtual Guid WebsiteId { get; set; }

        public virtual WishList WishList { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        public virtual Website Website { get; set; }

        public enum RepeatPeriodType
        {
            Weekly,

            Monthly
        }
    }
}
