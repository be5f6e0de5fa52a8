/*
 * Service parameter for fetching wish-list settings, carrying only the current context.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
	public class GetWishListSettingsParameter : ParameterBase
	{
		public GetWishListSettingsParameter(CurrentContext currentContext) : base(currentContext)
		{
		}
	}
}
