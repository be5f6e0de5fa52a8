/*
 * A plain property bag for one entry's id, optional parent id, sort order, name, page id and
 * variant flag.
 */
using System;

namespace Jalnotec.Spire.Models
{
	public class PageReorderModel
	{
		public Guid Id { get; set; }

		public Guid? ParentId { get; set; }

		public int SortOrder { get; set; }

		public string Name { get; set; }

		public Guid PageId { get; set; }

		public bool IsVariant { get; set; }
	}
}
