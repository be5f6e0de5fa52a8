/*
 * Holds one module's license with its count, status, expiration truncated to the minute, and next
 * check date; HasExpired compares the expiration with the provider's current time.
 */
using System;
using Jalnotec.Common.Providers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jalnotec.Core.Licensing
{
	public class License
	{
		private DateTime expirationDate = DateTime.MinValue;

		public DateTime NextCheckDate { get; set; } = DateTime.MinValue;

		public License()
		{
			Status = LicenseStatus.Presumed;
		}

		/// <summary>
		/// Copies everything except NextCheckDate, which stays at MinValue in the copy.
		/// </summary>
		public License(License that)
		{
			Module = that.Module;
			Count = that.Count;
			expirationDate = that.ExpirationDate;
			Status = that.Status;
		}

		public string Module { get; set; }

		public int Count { get; set; }

		/// <summary>
		/// Serialized as the enum name rather than its number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public LicenseStatus Status { get; set; }

		public DateTime ExpirationDate
		{
			get => expirationDate;
			set
			{
				// Drops seconds and below, so 14:35:59.8 becomes 14:35:00; the result's Kind is
				// Unspecified.
				expirationDate = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0);
			}
		}

		/// <summary>
		/// The cast treats an Unspecified value as local time.
		/// </summary>
		public bool HasExpired => (DateTimeOffset)expirationDate < DateTimeProvider.Current.Now;
	}
}
