/*
 * Describes a request for variant children, built in one of three ways: from the API model with
 * sort and paging, from a single-child request, or from a set of product ids. Every constructor
 * also builds a GetProductDataParameter from the site context's website, language, bill-to and
 * ship-to ids, always with personalization off. Which of ProductId, VariantChildId and ProductIds
 * is filled depends on the constructor used, and the others keep their defaults.
 */
namespace Jalnotec.Catalog.Services.V2.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Repositories.Parameters;

    public class GetVariantChildCollectionParameter : PagingParameterBase
    {
        public GetVariantChildCollectionParameter(ISiteContext siteContext, VariantChildCollectionParameter parameter, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
        {
            this.SiteContext = siteContext;
            this.ProductId = parameter?.ProductId ?? Guid.Empty;
            this.Sort = parameter?.Sort;
            this.Page = parameter?.Page ?? 1;
            this.PageSize = parameter?.PageSize;
            // The category comes from the API model and is null when the model is null.
            this.GetProductDataParameter = new GetProductDataParameter(siteContext.WebsiteDto.Id, siteContext.LanguageDto.Id, siteContext.BillTo?.Id, siteContext.ShipTo?.Id, parameter?.CategoryId, false, expandTokens, includeAttributeTokens);
        }

        /// <summary>
        /// Copies the product and child ids from a single-child request; sort, paging and category
        /// are left unset.
        /// </summary>
        public GetVariantChildCollectionParameter(GetVariantChildParameter getVariantChildParameter)
        {
            this.SiteContext = getVariantChildParameter.SiteContext;
            this.ProductId = getVariantChildParameter.ProductId;
            this.VariantChildId = getVariantChildParameter.VariantChildId;
            this.GetProductDataParameter = new GetProductDataParameter(this.SiteContext.WebsiteDto.Id, this.SiteContext.LanguageDto.Id, this.SiteContext.BillTo?.Id, this.SiteContext.ShipTo?.Id, null, false, getVariantChildParameter.ExpandTokens, getVariantChildParameter.IncludeAttributeTokens);
        }

        public GetVariantChildCollectionParameter(ISiteContext siteContext, IEnumerable<Guid> productIds, Guid? categoryId)
        {
            this.SiteContext = siteContext;
            // ToHashSet drops duplicates, so an id passed twice is stored once.
            this.ProductIds = productIds.ToHashSet();
            // Empty token lists are passed instead of null, so no expand or attribute tokens are
            // given.
            this.GetProductDataParameter = new GetProductDataParameter(siteContext.WebsiteDto.Id, siteContext.LanguageDto.Id, siteContext.BillTo?.Id, siteContext.ShipTo?.Id, categoryId, false, new List<string>(), new List<string>());
        }

        public ISiteContext SiteContext { get; set; }

        public ICollection<Guid> ProductIds { get; set; }

        public Guid ProductId { get; set; }

        public Guid? VariantChildId { get; set; }

        public GetProductDataParameter GetProductDataParameter { get; set; }
    }
}
