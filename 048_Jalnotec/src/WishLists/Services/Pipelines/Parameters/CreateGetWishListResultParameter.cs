/*
 * Input for the CreateGetWishListResult pipe: the wish list entity to map and four flags that the
 * pipe reads while building the result.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Pipelines.Parameters
{
    public class CreateGetWishListResultParameter : PipeParameterBase
    {
        public CreateGetWishListResultParameter(WishList wishList)
        {
            this.WishList = wishList;
        }

        public WishList WishList { get; set; }

        public bool Top3Products { get; set; }

        public bool GetWishListTags { get; set; }

        public bool GetHidden { get; set; }

        public bool GetFavorite { get; set; }
    }
}
