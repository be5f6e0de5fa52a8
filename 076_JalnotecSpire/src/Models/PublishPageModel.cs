/*
 * Holds a publish request's schedule flag, optional publish and rollback times, and its pages.
 * Pages starts empty, not null.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Spire.Models
{
	public class PublishPageModel
	{
		public bool FuturePublish { get; set; }
		public DateTimeOffset? PublishOn { get; set; }
		public DateTimeOffset? RollbackOn { get; set; }
		public ICollection<PageToPublishModel> Pages { get; set; } = new List<PageToPublishModel>();
	}
}
