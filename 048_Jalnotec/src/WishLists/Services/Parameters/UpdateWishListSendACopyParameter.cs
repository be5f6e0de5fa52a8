/*
 * Input for the send-a-copy handler chain. It holds the wish list id read by the GetWishList
 * handler, plus the recipient email address, message and sender name.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListSendACopyParameter : ParameterBase
    {
        public UpdateWishListSendACopyParameter(Guid wishListId)
        {
            this.WishListId = wishListId;
        }

        public Guid WishListId { get; set; }

        public string RecipientEmailAddress { get; set; }

        public string Message { get; set; }

        public string SenderName { get; set; }
    }
}
