/*
 * Entity storing one named preference value for an admin user profile.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("AdminUserProfilePreference")]
    public class AdminUserProfilePreference : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid AdminUserProfileId { get; set; }

        public virtual AdminUserProfile AdminUserProfile { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        [NaturalKeyField(Order = 0)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// No StringLength attribute, so the value's length is not bounded by validation.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Value { get; set; } = string.Empty;
    }
}
