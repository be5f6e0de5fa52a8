/*
 * Pairs a page id with an error message text and carries no logic.
 */
using System;

namespace Jalnotec.Spire.Models
{
	public class PublishPageErrorInfo
	{
		public Guid PageId { get; set; }
		public string ErrorMessage { get; set; }
	}
}
