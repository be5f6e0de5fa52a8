/*
 * Pairs a wish list id, set by the constructor, with an email schedule model; Schedule is null
 * until assigned.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.WishLists.WebApi.V1.ApiModels;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListScheduleParameter : ParameterBase
    {
        public UpdateWishListScheduleParameter(Guid wishListId)
        {
            this.WishListId = wishListId;
        }

        public Guid WishListId { get; set; }
        
        public WishListEmailScheduleModel Schedule { get; set; }
    }
}
