/*
 * Entity storing one password hash for an admin user profile, with the time it was set. Its
 * natural key is the profile id plus the hash.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;

    [Table("AdminUserProfilePassword")]
    public class AdminUserProfilePassword : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid AdminUserProfileId { get; set; }

        public virtual AdminUserProfile AdminUserProfile { get; set; }

        [Required(AllowEmptyStrings = true)]
        [NaturalKeyField(Order = 1)]
        public virtual string PasswordHash { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to the provider's current time when the object is constructed.
        /// </summary>
        public virtual DateTimeOffset PasswordChangedOn { get; set; } = DateTimeProvider.Current.Now;
    }
}
