/*
 * Entity for sharing a wish list, mapped to the WishListShare table, with ShareToken alone as the
 * natural key. The constructor starts ShareToken and Email empty because their Required checks
 * reject null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("WishListShare")]
    public class WishListShare : EntityBase
    {
        public WishListShare()
        {
            ShareToken = string.Empty;
            Email = string.Empty;
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 0)]
        public string ShareToken { get; set; }
        
        public Guid WishListId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public string Email { get; set; }

        /// <summary>
        /// Nullable, so a share can exist with only an Email and no user profile.
        /// </summary>
        public Guid? UserProfileId { get; set; }

        public bool Activated { get; set; }

        public virtual WishList WishList { get; set; }

        public virtual UserProfile UserProfile { get; set; }
    }
}
