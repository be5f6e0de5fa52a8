/*
 * Maps a customer and a user profile to an address string, with CustomerId, UserProfileId and
 * AddressId as NaturalKeyField members in that order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
	[Table("PunchOutCustomerUserProfileMap")]
	public class PunchOutCustomerUserProfileMap : EntityBase
	{
		[NaturalKeyField(Order = 0)]
		public virtual Guid CustomerId { get; set; }

		[NaturalKeyField(Order = 1)]
		public virtual Guid UserProfileId { get; set; }

		/// <summary>
		/// An empty AddressId passes validation; a null one does not.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[NaturalKeyField(Order = 2)]
		public virtual string AddressId { get; set; } = string.Empty;

		public virtual Customer Customer { get; set; }

		public virtual UserProfile UserProfile { get; set; }
	}
}
