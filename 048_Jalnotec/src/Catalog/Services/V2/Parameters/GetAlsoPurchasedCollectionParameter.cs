/*
 * Carries an also-purchased request from the API model into the service layer: the site context,
 * the source product, expand and attribute tokens, and sort and paging. A null request model
 * leaves ProductId as Guid.Empty, Sort and PageSize null and Page at 1, while the token
 * collections are stored as given.
 */
namespace Jalnotec.Catalog.Services.V2.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;

    public class GetAlsoPurchasedCollectionParameter : PagingParameterBase
    {
        public GetAlsoPurchasedCollectionParameter(ISiteContext siteContext, AlsoPurchasedCollectionParameter parameter, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
        {
            this.SiteContext = siteContext;
            this.ProductId = parameter?.ProductId ?? Guid.Empty;
            this.ExpandTokens = expandTokens;
            this.IncludeAttributeTokens = includeAttributeTokens;
            this.Sort = parameter?.Sort;
            this.Page = parameter?.Page ?? 1;
            this.PageSize = parameter?.PageSize;
        }

        public ISiteContext SiteContext { get; set; }

        public Guid ProductId { get; set; }

        public ICollection<string> ExpandTokens { get; set; }

        public ICollection<string> IncludeAttributeTokens { get; set; }
    }
}
