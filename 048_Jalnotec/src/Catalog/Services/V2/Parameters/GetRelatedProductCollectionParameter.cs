/*
 * Carries a related-products request into the service layer: site context, source product,
 * relationship name, expand and attribute tokens, and sort and paging. A null API model leaves
 * ProductId as Guid.Empty, Relationship, Sort and PageSize null and Page at 1, while both token
 * collections are stored as passed, null included.
 */
namespace Jalnotec.Catalog.Services.V2.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;

    public class GetRelatedProductCollectionParameter : PagingParameterBase
    {
        public GetRelatedProductCollectionParameter(ISiteContext siteContext, RelatedProductCollectionParameter parameter, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
        {
            this.SiteContext = siteContext;
            this.ProductId = parameter?.ProductId ?? Guid.Empty;
            this.Relationship = parameter?.Relationship;
            this.ExpandTokens = expandTokens;
            this.IncludeAttributeTokens = includeAttributeTokens;
            this.Sort = parameter?.Sort;
            this.Page = parameter?.Page ?? 1;
            this.PageSize = parameter?.PageSize;
        }

        public ISiteContext SiteContext { get; set; }

        public Guid ProductId { get; set; }

        public string Relationship { get; set; }

        public ICollection<string> ExpandTokens { get; set; }

        public ICollection<string> IncludeAttributeTokens { get; set; }
    }
}
