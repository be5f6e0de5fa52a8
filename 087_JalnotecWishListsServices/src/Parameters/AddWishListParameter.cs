/*
 * Input for creating a wish list, carrying only its name and description.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class AddWishListParameter : ParameterBase
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
