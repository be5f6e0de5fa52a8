/*
 * Pairs a page id with its contexts. Contexts starts as an empty list, not null.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Spire.Models
{
	public class PageToPublishModel
	{
		public Guid PageId { get; set; }
		public ICollection<ContentContextModel> Contexts { get; set; } = new List<ContentContextModel>();
	}
}
