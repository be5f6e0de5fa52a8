/*
 * A plain property bag describing one node's state: ids, display name, sort order, scheduling,
 * approval, variant and sharing flags, and tags. Tags is a settable array that stays null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Spire.Models
{
	public class PageStateModel
	{
		public Guid Id { get; set; }

		public string DisplayName { get; set; }

		public Guid NodeId { get; set; }

		public Guid? ParentNodeId { get; set; }

		public Guid? PageId { get; set; }

		public int SortOrder { get; set; }

		public string Type { get; set; }

		public DateTimeOffset? FuturePublishOn { get; set; }

		public bool IsWaitingForApproval { get; set; }

	    public string VariantName { get; set; }

		public bool IsDefaultVariant { get; set; }

		public bool IsShared { get; set; }

		public string AllowedForPageType { get; set; }

		/// <summary>
		/// Get-only and created empty with each instance, so it is never null and callers add
		/// entries rather than replace the list.
		/// </summary>
		public IList<string> Attributes { get; } = new List<string>();

		public bool IsDraftPage { get; set; }

		public bool NeverPublished { get; set; }

		public string[] Tags { get; set; }
	}
}
