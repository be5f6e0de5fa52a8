/*
 * A plain property bag for a page: name, sharing and variant flags, its unpublished contexts, and
 * version info for the unpublished and published states. No member is initialised, so the
 * collections and versions start null.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Spire.Models
{
	public class PublishablePageInfoModel
	{
		public Guid PageId { get; set; }
		public string Name { get; set; }

		public bool IsSharedContent { get; set; }
		public bool IsVariant { get; set; }
		public bool IsDefaultVariant { get; set; }
		public IEnumerable<PublishablePageInfoContextModel> UnpublishedContexts { get; set; }
		public PageVersionInfoModel Unpublished { get; set; }
		public PageVersionInfoModel Published { get; set; }
	}
}
