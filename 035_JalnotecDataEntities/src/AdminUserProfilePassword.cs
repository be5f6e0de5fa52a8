/*
 * Entity for one stored password hash of an admin user, keyed by the profile id and then the hash,
 * along with the time it was set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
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
        /// Set from DateTimeProvider at construction, so a new row is timestamped even if the
        /// caller never sets it.
        /// </summary>
        public virtual DateTimeOffset PasswordChangedOn { get; set; } = DateTimeProvider.Current.Now;
    }
}
