/*
 * Attaches a text tag from one UserProfile to one WishList in the UserProfileWishListTag table.
 * The natural key is UserProfileId, then WishListId, then Tag, so the tag text is part of the key.
 * Tag is capped at 50 characters; empty is allowed, null is not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("UserProfileWishListTag")]
    public class UserProfileWishListTag : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid UserProfileId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid WishListId { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        public virtual WishList WishList { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 2)]
        public virtual string Tag { get; set; } = string.Empty;
    }
}
