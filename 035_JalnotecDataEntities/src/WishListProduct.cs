/*
 * Entity for one product line on a wish list, mapped to the WishListProduct table. The natural key
 * is wish list, product and unit of measure, so a product can appear once per unit on the same
 * list.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("WishListProduct")]
    public class WishListProduct : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WishListId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 2)]
        public virtual string UnitOfMeasure { get; set; }

        public virtual decimal QtyOrdered { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Empty strings rather than null, because Required with AllowEmptyStrings still rejects
        /// null.
        /// </summary>
        public WishListProduct()
        {
            UnitOfMeasure = string.Empty;
            Notes = string.Empty;
        }

        public virtual Product Product { get; set; }

        public virtual WishList WishList { get; set; }

        /// <summary>
        /// Nullable, so a line can exist without a creating user profile.
        /// </summary>
        public Guid? CreatedByUserProfileId { get; set; }

        public virtual UserProfile CreatedByUserProfile { get; set; }
    }
}
