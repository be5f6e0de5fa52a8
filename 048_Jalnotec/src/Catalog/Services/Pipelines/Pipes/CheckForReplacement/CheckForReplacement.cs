using System;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CheckForReplacement
{
    /// <summary>
    /// The search text is kept, unless it is the ERP number of a product that another replaces
    /// (ValidateAndReplaceProduct): then it is the replacement's ERP number. Written from its callers
    /// (the product search and lookups), which take the result's text in place of theirs.
    /// </summary>
    public sealed class CheckForReplacement : IPipe<CheckForReplacementParameter, CheckForReplacementResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public CheckForReplacement(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order => 100;

        public CheckForReplacementResult Execute(IUnitOfWork unitOfWork, CheckForReplacementParameter parameter, CheckForReplacementResult result)
        {
            result.SearchCriteria = parameter.SearchCriteria;
            var product = parameter.SearchCriteria.IsBlank() ? null : unitOfWork.GetRepository<Product>().GetByNaturalKey(parameter.SearchCriteria);
            if (product == null)
            {
                return result;
            }

            var replacement = this.catalogPipeline.Value.ValidateAndReplaceProduct(new ValidateAndReplaceProductParameter(product)).Product;
            if (replacement != null && replacement.Id != product.Id)
            {
                result.SearchCriteria = replacement.ErpNumber;
            }

            return result;
        }
    }
}
