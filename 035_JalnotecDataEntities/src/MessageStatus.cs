/*
 * Entity recording whether one user profile has read one message, with MessageId and UserProfileId
 * as its natural key fields. It has no Table attribute, so its table name comes from mapping
 * conventions or configuration.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    public class MessageStatus : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid MessageId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid UserProfileId { get; set; }

        public virtual bool HasRead { get; set; }

        public virtual Message Message { get; set; }

        public virtual UserProfile UserProfile { get; set; }
    }
}
