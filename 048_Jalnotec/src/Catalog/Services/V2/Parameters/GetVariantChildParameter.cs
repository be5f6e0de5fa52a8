/*
 * Carries a single variant child request into the service layer: the site context, the product id,
 * the child id, and expand and attribute tokens. With a null API model both ids become Guid.Empty.
 * GetVariantChildCollectionParameter has a constructor that copies these values to look the child
 * up as a collection.
 */
namespace Jalnotec.Catalog.Services.V2.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;

    public class GetVariantChildParameter : ParameterBase
    {
        public GetVariantChildParameter(ISiteContext siteContext, VariantChildParameter parameter, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
        {
            this.SiteContext = siteContext;
            this.ProductId = parameter?.ProductId ?? Guid.Empty;
            this.VariantChildId = parameter?.VariantChildId ?? Guid.Empty;
            this.ExpandTokens = expandTokens;
            this.IncludeAttributeTokens = includeAttributeTokens;
        }

        public ISiteContext SiteContext { get; set; }

        public Guid ProductId { get; set; }

        public Guid VariantChildId { get; set; }

        public ICollection<string> ExpandTokens { get; set; }

        public ICollection<string> IncludeAttributeTokens { get; set; }
    }
}
