/*
 * A plain property bag for one version: its id and who published and modified it, and when.
 */
using System;
using Newtonsoft.Json;

namespace Jalnotec.Spire.Models
{
	public class PageVersionInfoModel
	{
		public Guid VersionId { get; set; }

		/// <summary>
		/// Newtonsoft omits PublishOn from the JSON when it holds its default, here null.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public DateTimeOffset? PublishOn { get; set; }
		public string PublishedBy { get; set; }

		public DateTimeOffset ModifiedOn { get; set; }
		public string ModifiedBy { get; set; }
	}
}
