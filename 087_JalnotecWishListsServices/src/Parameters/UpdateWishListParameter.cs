/*
 * Input for updating a wish list, keyed by the id passed to the constructor. It carries a new name
 * and description, the share option and edit permission, and recipient email, message and sender
 * name for an optional email. It also holds nullable favorite and hidden flags, line models and
 * whether to load tags.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using System.Collections.Generic;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListParameter : ParameterBase
    {
        public UpdateWishListParameter(Guid wishListId)
        {
            WishListId = wishListId;
        }

        public Guid WishListId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string ShareOption { get; set; }

        public bool AllowEdit { get; set; }

        public string RecipientEmailAddress { get; set; }

        public bool SendEmail { get; set; }

        public string Message { get; set; }

        public string SenderName { get; set; }

        /// <summary>
        /// Nullable, unlike AllowEdit and SendEmail, so these flags can be left unset.
        /// </summary>
        public bool? IsFavorite { get; set; }

        public bool? IsHidden { get; set; }

        public ICollection<WishListLineModel> WishListLineCollection { get; set; }

        public bool GetWishListTags { get; set; }
    }
}
