/*
 * Maps a route string to the shared GetSettingsParameter type and maps GetWishListSettingsResult
 * to WishListSettingsModel. It declares no members of its own.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;

    public interface IGetWishListSettingsMapper : IWebApiMapper<string, GetSettingsParameter, GetWishListSettingsResult, WishListSettingsModel>
    {
    }
}
