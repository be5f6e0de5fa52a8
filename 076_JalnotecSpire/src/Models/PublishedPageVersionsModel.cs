/*
 * Holds one set of version infos with a separate total. Nothing ties TotalItemCount to the length
 * of PageVersions.
 */
using System.Collections.Generic;

namespace Jalnotec.Spire.Models
{
	public class PublishedPageVersionsModel
	{
		public IEnumerable<PageVersionInfoModel> PageVersions { get; set; }
		public int TotalItemCount { get; set; }
	}
}
