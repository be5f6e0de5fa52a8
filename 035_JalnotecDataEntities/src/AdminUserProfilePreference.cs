/*
 * Entity for one named string preference on an admin user profile.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("AdminUserProfilePreference")]
    public class AdminUserProfilePreference : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid AdminUserProfileId { get; set; }
        
        public virtual AdminUserProfile AdminUserProfile { get; set; }

        /// <summary>
        /// Both key fields carry NaturalKeyField order 0, so the attribute gives no ranking between
        /// Name and AdminUserProfileId.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        [NaturalKeyField(Order = 0)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// No length limit, unlike Name; it defaults to empty.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Value { get; set; } = string.Empty;
    }
}
