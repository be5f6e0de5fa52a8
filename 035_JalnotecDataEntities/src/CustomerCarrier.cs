/*
 * Maps the CustomerCarrier table, linking one customer to one carrier through a natural key of
 * CustomerId then CarrierId, with navigation properties to both.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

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
