/*
 * Links one UserProfile to one WishList in the UserProfileWishListFavorite table. The natural key
 * is UserProfileId followed by WishListId, and each id has a matching navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("UserProfileWishListFavorite")]
    public class UserProfileWishListFavorite : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid UserProfileId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid WishListId { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        public virtual WishList WishList { get; set; }
    }
}
