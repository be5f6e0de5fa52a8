/*
 * Maps one link between a subscriber and a list. EmailSubscriberId comes first and EmailListId
 * second in the NaturalKeyField order, and there are navigation properties to both ends.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("EmailSubscriberEmailList")]
    public class EmailSubscriberEmailList : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid EmailSubscriberId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid EmailListId { get; set; }

        public virtual EmailSubscriber EmailSubscriber { get; set; }

        public virtual EmailList EmailList { get; set; }
    }
}
