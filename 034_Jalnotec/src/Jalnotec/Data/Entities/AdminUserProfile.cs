/*
 * Entity holding an admin user's profile: contact details, password and activation state, login
 * times, console language and privacy region. The user name is the only natural key field. Most
 * string fields default to empty and allow empty values, and password history and preferences hang
 * off it as child collections. Timestamp defaults come from DateTimeProvider.Current when an
 * instance is constructed.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Common.Providers;
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("AdminUserProfile")]
    public class AdminUserProfile : EntityBase, IUserProfile
    {
        /// <summary>
        /// Only natural key field, so it alone identifies a profile across imports.
        /// </summary>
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

        /// <summary>
        /// Unlike the other strings, Email has no default and rejects empty values, so it must be
        /// set before validation passes.
        /// </summary>
        [Required]
        [StringLength(256)]
        public virtual string Email { get; set; }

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
        /// Set to the provider's current time when the object is constructed, not when it is saved.
        /// </summary>
        public virtual DateTimeOffset PasswordChangedOn { get; set; } = DateTimeProvider.Current.Now;

        public virtual bool IsPasswordChangeRequired { get; set; }

        public virtual DateTimeOffset? LastLoginOn { get; set; }

        /// <summary>
        /// Holds an enum member name as text; new profiles start as AwaitingInitialActivation.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ActivationStatus { get; set; } = UserActivationStatus.AwaitingInitialActivation.ToString();

        public virtual bool IsDeactivated { get; set; }

        /// <summary>
        /// Nullable, yet it still defaults to the construction time rather than null.
        /// </summary>
        public virtual DateTimeOffset? LastReactivatedOn { get; set; } = DateTimeProvider.Current.Now;

        public virtual DateTimeOffset? LastActivationEmailSentOn { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string DefaultAdminConsoleLanguageCode { get; set; } = string.Empty;

        /// <summary>
        /// Both collections start empty, so children can be added straight away.
        /// </summary>
        public virtual ICollection<AdminUserProfilePassword> AdminUserProfilePasswords { get; set; } = new HashSet<AdminUserProfilePassword>();

        public virtual ICollection<AdminUserProfilePreference> AdminUserProfilePreferences { get; set; } = new HashSet<AdminUserProfilePreference>();

        public virtual SystemListValue PiiRegion { get; set; }

        /// <summary>
        /// Optional; when null, the profile has no PiiRegion.
        /// </summary>
        public virtual Guid? PiiRegionId { get; set; }
    }
}
