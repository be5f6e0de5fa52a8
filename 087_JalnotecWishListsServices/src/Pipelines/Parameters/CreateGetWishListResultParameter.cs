/*
 * Pipe input for building a wish list summary. It holds the wish list entity given to the
 * constructor. Its flags choose top-3 mode and whether the current user's tags, hides and
 * favorites are copied.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.WishLists.Services.Pipelines.Parameters
{
    public class CreateGetWishListResultParameter : PipeParameterBase
    {
        public CreateGetWishListResultParameter(Jalnotec.Data.Entities.WishList wishList) => this.WishList = wishList;

        public Jalnotec.Data.Entities.WishList WishList { get; set; }

        public bool Top3Products { get; set; }

        public bool GetWishListTags { get; set; }

        public bool GetHidden { get; set; }

        public bool GetFavorite { get; set; }
    }
}
