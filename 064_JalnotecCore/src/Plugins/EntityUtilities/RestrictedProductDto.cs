/*
 * Pairs a product id with a default-visibility string. The parameterless constructor keeps the
 * default, the name of the CatalogAndSearchResults enum value; the two-argument constructor
 * overwrites it with the caller's string.
 */
using System;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public class RestrictedProductDto
    {
        public RestrictedProductDto()
        {
        }

        public RestrictedProductDto(Guid productId, string defaultVisibility)
        {
            this.Id = productId;
            this.DefaultVisibility = defaultVisibility;
        }

        public Guid Id { get; set; }

        public virtual string DefaultVisibility { get; set; } = Jalnotec.Data.Entities.Product.ProductDefaultVisibility.CatalogAndSearchResults.ToString();
    }
}
