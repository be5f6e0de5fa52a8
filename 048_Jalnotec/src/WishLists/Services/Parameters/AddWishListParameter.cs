/*
 * Holds the name and description given for a new wish list.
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
