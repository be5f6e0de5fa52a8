/*
 * Narrows the wish list line query to one list, to an optional search text and to the lines the
 * current user may see. Every step only adds conditions to the deferred query; nothing is executed
 * here.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.DataAnnotation;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Translation;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
    using System.Linq.Expressions;

    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;

    [DependencyName(nameof(ApplyFiltering))]
    public sealed class ApplyFiltering : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
    {
        public override int Order => 700;

        public override GetWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListLineCollectionParameter parameter, GetWishListLineCollectionResult result)
        {
            result.WishListProductQuery = result.WishListProductQuery.Where(o => o.WishListId.Equals(parameter.WishListId));

            // The search joins each line to its product's ShortDescription translation in the
            // current language. DefaultIfEmpty keeps lines that have no translation row, giving
            // them a null TranslationProperty.
            if (!parameter.Query.IsBlank())
            {
                var translationProperties = unitOfWork.GetRepository<TranslationProperty>().GetTable();
                var currentLanguageId = SiteContext.Current.LanguageDto.Id;

                result.WishListProductQuery = result.WishListProductQuery
                .SelectMany(wp => translationProperties.Where(tp => tp.LanguageId == currentLanguageId
                && tp.ParentTable == "Product"
                && tp.ParentId == wp.Product.Id
                && tp.Name == "ShortDescription").DefaultIfEmpty(),
             (q, r) => new { WishListProduct = q, TranslationProperty = r })
                .Where(o => o.WishListProduct.Product != null
                    && (o.WishListProduct.Product.ShortDescription.Contains(parameter.Query)
                        || (o.TranslationProperty != null && o.TranslationProperty.TranslatedValue.Contains(parameter.Query))
                        || o.WishListProduct.Product.ErpNumber.Contains(parameter.Query)
                        || o.WishListProduct.Product.ManufacturerItem.Contains(parameter.Query)))
                .Select(o => o.WishListProduct);
            }

            // result.UserProfileDto must be set before this handler runs.
            var userProfileId = result.UserProfileDto.Id;
            // Static lists are always dropped. Other lists pass for their owner; for
            // AllCustomerUsers lists the user's customer holds, or, for global lists, any of its
            // GlobalCustomers holds; and for shares to the user that are activated.
            result.WishListProductQuery = result.WishListProductQuery.Where(o =>
                o.WishList.ShareOption != "Static" && (
                o.WishList.UserProfileId == userProfileId
                || (o.WishList.ShareOption == "AllCustomerUsers"
                    && ((!o.WishList.IsGlobal && o.WishList.CustomerId != null && o.WishList.Customer.UserProfiles.Any(u => u.Id == userProfileId))
                        || (o.WishList.IsGlobal && o.WishList.GlobalCustomers.Any(c => c.UserProfiles.Any(u => u.Id == result.UserProfileDto.Id)))))
                || o.WishList.WishListShares.Any(s => s.Activated && s.UserProfileId == userProfileId)));

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
