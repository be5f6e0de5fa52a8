/*
 * Holds one string constant, NonMatching, as a shared name with no logic.
 */
using Jalnotec.Common.Extensions;

namespace Jalnotec.Spire.Models
{
	public class PageStateModelAttributes
	{
		public const string NonMatching = "NonMatching";
	}
}
