/*
 * Options for updating a wish list: name, description, sharing settings, recipient email details
 * with message and sender name, nullable favourite and hidden markers, and a collection of line
 * models.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Newtonsoft.Json;
using Jalnotec.WishLists.WebApi.V1.ApiModels;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListParameter : ParameterBase
    {
        /// <summary>
        /// Only WishListId comes from the constructor.
        /// </summary>
        public UpdateWishListParameter(Guid wishListId)
        {
            this.WishListId = wishListId;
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
        /// This and IsHidden are nullable, so null is distinct from false.
        /// </summary>
        public bool? IsFavorite { get; set; }

        public bool? IsHidden { get; set; }

        public ICollection<WishListLineModel> WishListLineCollection { get; set; }

        public bool GetWishListTags { get; set; }
    }
}
