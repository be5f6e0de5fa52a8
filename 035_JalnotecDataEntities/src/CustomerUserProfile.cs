/*
 * Links a Customer to a UserProfile by their ids, which carry NaturalKeyField orders 0 and 1.
 * Navigation properties expose both linked entities.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Core.Interfaces.Data;

    [Table("CustomerUserProfile")]
    public class CustomerUserProfile : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid UserProfileId { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual UserProfile UserProfile { get; set; }
    }
}
