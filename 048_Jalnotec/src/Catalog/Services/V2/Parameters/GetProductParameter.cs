/*
 * Carries a single product request into the service layer: site context, product id, expand and
 * attribute tokens, whether to add the product to recently viewed, personalization and an optional
 * category. With a null API model, ProductId becomes Guid.Empty, both flags false and CategoryId
 * null. GetProductCollectionParameter has a constructor that takes this object and turns it into a
 * one-item collection request, copying its site context, id, category, personalization and tokens.
 */
namespace Jalnotec.Catalog.Services.V2.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;

    public class GetProductParameter : ParameterBase
    {
        public GetProductParameter(ISiteContext siteContext, ProductParameter parameter, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
        {
            this.SiteContext = siteContext;
            this.ProductId = parameter?.ProductId ?? Guid.Empty;
            this.ExpandTokens = expandTokens;
            this.IncludeAttributeTokens = includeAttributeTokens;
            this.AddToRecentlyViewed = parameter?.AddToRecentlyViewed ?? false;
            this.ApplyPersonalization = parameter?.ApplyPersonalization ?? false;
            this.CategoryId = parameter?.CategoryId;
        }

        public ISiteContext SiteContext { get; set; }

        public Guid ProductId { get; set; }

        public ICollection<string> ExpandTokens { get; set; }

        public ICollection<string> IncludeAttributeTokens { get; set; }

        public bool AddToRecentlyViewed { get; set; }

        public bool ApplyPersonalization { get; set; }

        public Guid? CategoryId { get; set; }
    }
}
