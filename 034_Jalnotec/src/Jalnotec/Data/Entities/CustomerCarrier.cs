/*
 * Maps the CustomerCarrier table, which links one customer to one carrier. The customer id and
 * then the carrier id form the natural key, and navigation properties expose both linked entities.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Internal;

    [Table("CustomerCarrier")]
    public class CustomerCarrier : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CarrierId { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual Carrier Carrier { get; set; }
    }
}
