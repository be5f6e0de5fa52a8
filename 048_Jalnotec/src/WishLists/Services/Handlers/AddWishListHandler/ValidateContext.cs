/*
 * Runs first in the add-list chain (order 500) and rejects a request before any list data is read.
 * It resolves the current user, falling back to the remembered user, and stores it in
 * result.UserProfileDto for the later handlers. It then checks the requested name against the
 * AllowMultiple setting.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.SystemSettings;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<AddWishListParameter, AddWishListResult>
    {
        private readonly WishlistsSettings wishlistsSettings;

        internal const string DefaultName = "My Wishlist";

        public ValidateContext(WishlistsSettings wishlistsSettings)
        {
            this.wishlistsSettings = wishlistsSettings;
        }

        public override int Order
        {
            get { return 500; }
        }

        private string DefaultWishListName
        {
            get
            {
                return ValidateContext.DefaultName;
            }
        }

        public override AddWishListResult Execute(IUnitOfWork unitOfWork, AddWishListParameter parameter, AddWishListResult result)
        {
            // With neither a signed-in user nor a remembered user, the request is forbidden.
            result.UserProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            if (result.UserProfileDto == null)
            {
                return this.CreateErrorServiceResult<AddWishListResult>(result, SubCode.WishListAccessIsForbidden, MessageProvider.Current.Forbidden);
            }

            bool allowMultiple = this.wishlistsSettings.AllowMultiple;

            // With multiple lists on, a blank name is rejected, because AddWishList matches
            // existing lists by name.
            if (allowMultiple && parameter.Name.IsBlank())
            {
                return this.CreateErrorServiceResult<AddWishListResult>(result, SubCode.WishListNameIsRequired, MessageProvider.Current.Lists_List_Name_Required);
            }

            // In single-list mode only a blank name or the default name, compared ignoring case,
            // is accepted. For example, "my wishlist" passes, while "Gifts" fails with the
            // Multiple_Not_Allowed message filled in with "lists".
            if (!allowMultiple && !parameter.Name.IsBlank() && !parameter.Name.Equals(this.DefaultWishListName, StringComparison.OrdinalIgnoreCase))
            {
                return this.CreateErrorServiceResult<AddWishListResult>(result, SubCode.ProductAlreadyExists, string.Format(MessageProvider.Current.Multiple_Not_Allowed, "lists"));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
