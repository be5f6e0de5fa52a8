/*
 * Pairs one tag string with a wish list id.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class AddWishListTagParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public string Tag { get; set; }
    }
}
