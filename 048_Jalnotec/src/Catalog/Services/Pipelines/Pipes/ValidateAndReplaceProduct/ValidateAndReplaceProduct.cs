/*
 * Checks that a product can be offered and, if it is inactive or discontinued, follows its
 * replacement chain to the first usable product. The pipe stores that product, or null when none
 * is found, on the result.
 */
using System;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.ValidateAndReplaceProduct
{
    public sealed class ValidateAndReplaceProduct : IPipe<ValidateAndReplaceProductParameter, ValidateAndReplaceProductResult>
    {
        private readonly Lazy<IProductUtilities> productUtilities;

        public ValidateAndReplaceProduct(Lazy<IProductUtilities> productUtilities)
        {
            this.productUtilities = productUtilities;
        }

        public int Order => 100;

        public ValidateAndReplaceProductResult Execute(IUnitOfWork unitOfWork, ValidateAndReplaceProductParameter parameter, ValidateAndReplaceProductResult result)
        {
            result.Product = this.ReplaceProduct(unitOfWork, parameter.Product);
            return result;
        }

        /// <summary>
        /// Recursive; count is the number of replacement hops so far. A product reached at count 10
        /// returns null unchecked, so at most nine replacements are examined. Example: A is
        /// inactive with replacement B, and B is active and visible, so B is returned; if B were
        /// inactive with no replacement, the result would be null. Only active, non-discontinued
        /// products are tested for visibility.
        /// </summary>
        private Product ReplaceProduct(IUnitOfWork unitOfWork, Product product, int count = 0)
        {
            if (product == null || count >= 10)
            {
                return null;
            }

            if (!this.productUtilities.Value.IsActive(product) || this.productUtilities.Value.IsDiscontinued(product))
            {
                // Uses the loaded navigation property when present, otherwise loads the
                // replacement by id from the repository.
                var replacementProduct = product.ReplacementProductId.HasValue
                    ? product.ReplacementProduct ?? unitOfWork.GetRepository<Product>().Get(product.ReplacementProductId.Value)
                    : null;

                product = replacementProduct == null ? null : this.ReplaceProduct(unitOfWork, replacementProduct, count + 1);
            }
            else if (!this.productUtilities.Value.IsVisible(product, true))
            {
                product = null;
            }

            return product;
        }
    }
}
