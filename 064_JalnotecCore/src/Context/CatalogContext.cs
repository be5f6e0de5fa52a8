/*
 * Holds the optional category, product and brand ids of the current catalog view, plus its cache
 * key.
 */
#nullable enable
namespace Jalnotec.Core.Context
{
    using System;

    public class CatalogContext
    {
        public Guid? CategoryId { get; set; }

        public Guid? ProductId { get; set; }

        public Guid? BrandId { get; set; }

        public const string CacheKey = "CatalogContext_Current";
    }
}
