/*
 * Input for sending a copy of a wish list: the list id from the constructor, plus the recipient's
 * email address, a message and the sender's name.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListSendACopyParameter : ParameterBase
    {
        public UpdateWishListSendACopyParameter(Guid wishListId)
        {
            WishListId = wishListId;
        }

        public Guid WishListId { get; set; }

        public string RecipientEmailAddress { get; set; }

        public string Message { get; set; }

        public string SenderName { get; set; }
    }
}
