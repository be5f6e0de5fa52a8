/*
 * Links one UserProfile to one EmailList in the UserProfileEmailList table. The natural key is
 * UserProfileId followed by EmailListId, and each id has a matching navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("UserProfileEmailList")]
    public class UserProfileEmailList : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid UserProfileId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid EmailListId { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        public virtual EmailList EmailList { get; set; }
    }
}
