/*
 * Input for adding a message; the obsolete entity properties sit beside their id-based
 * replacements, CustomerOrderId and ToUserProfileId.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;


namespace Jalnotec.Message.Services.Parameters
{
	public class AddMessageParameter : ParameterBase
	{
		[Obsolete("Use CustomerOrderId instead")]
		public CustomerOrder CustomerOrder { get; set; }
		[Obsolete("Use ToUserProfileId instead")]
		public UserProfile ToUserProfile { get; set; }

		public string Subject { get; set; }

		public string Message { get; set; }

		public string Process { get; set; }

		public Guid? CustomerOrderId { get; set; }

		public Guid? ToUserProfileId { get; set; }
		public string ToUserProfileName { get; set; }
	}
}
