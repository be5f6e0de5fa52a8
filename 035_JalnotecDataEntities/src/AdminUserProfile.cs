/*
 * Entity for an admin user account: contact details, login and activation tracking, an optional
 * PII region, and collections of stored passwords and preferences. UserName alone is its natural
 * key. Most strings default to empty rather than null, and Required with AllowEmptyStrings accepts
 * those empties while still rejecting null. PasswordChangedOn and LastReactivatedOn take the
 * current time from DateTimeProvider when an instance is built.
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
    [Table("AdminUserProfile")]
    public class AdminUserProfile : EntityBase, IEntityDto, IUserProfile
    {
        /// <summary>
        /// Unlike the other strings, Email has no default, and Required without AllowEmptyStrings
        /// rejects both null and empty, so a new profile fails validation until Email is set.
        /// </summary>
        [Required]
        [StringLength(256)]
        public virtual string Email { get; set; }
        
        public virtual bool IsPasswordChangeRequired { get; set; }
        
        public virtual DateTimeOffset? LastLoginOn { get; set; }
        
        public virtual bool IsDeactivated { get; set; }
        
        public virtual DateTimeOffset? LastActivationEmailSentOn { get; set; }
        
        public virtual SystemListValue PiiRegion { get; set; }
        
        /// <summary>
        /// Nullable, so a profile can have no PII region.
        /// </summary>
        public virtual Guid? PiiRegionId { get; set; }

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
        /// Stored as the enum member name, starting at EmailNotSent; renaming UserActivationStatus
        /// members breaks existing rows.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ActivationStatus { get; set; } = Enum.GetName(typeof(UserActivationStatus), UserActivationStatus.EmailNotSent);
        
        /// <summary>
        /// Read from DateTimeProvider.Current, so the active provider sets the value, and a freshly
        /// built profile counts its password as just changed.
        /// </summary>
        public virtual DateTimeOffset PasswordChangedOn { get; set; } = DateTimeProvider.Current.Now;
        
        /// <summary>
        /// Nullable but set at construction, so it is empty only if a caller assigns null.
        /// </summary>
        public virtual DateTimeOffset? LastReactivatedOn { get; set; } = DateTimeProvider.Current.Now;
        
        /// <summary>
        /// Both collections start as empty HashSets, so new profiles never hold null navigation
        /// collections.
        /// </summary>
        public virtual ICollection<AdminUserProfilePassword> AdminUserProfilePasswords { get; set; } = new HashSet<AdminUserProfilePassword>();
        
        public virtual ICollection<AdminUserProfilePreference> AdminUserProfilePreferences { get; set; } = new HashSet<AdminUserProfilePreference>();
    }
}
