/*
 * Links one customer to one restriction group and holds the products tied to that pairing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("CustomerRestrictionGroup")]
    public class CustomerRestrictionGroup : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public Guid CustomerId { get; set; }
        public Customer Customer { get; set; }

        [NaturalKeyField(Order = 1)]
        public Guid RestrictionGroupId { get; set; }
        public RestrictionGroup RestrictionGroup { get; set; }

        /// <summary>
        /// Starts as an empty set, so products can be added to a new instance without a null check.
        /// </summary>
        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();
    }
}
