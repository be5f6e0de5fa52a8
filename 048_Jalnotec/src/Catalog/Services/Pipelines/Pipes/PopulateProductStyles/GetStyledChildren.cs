/*
 * Loads the parent product's styled children that are active now, with their style traits, rule
 * clauses, images and units of measure. Specifications and documents are also loaded when the
 * parameter asks for them. StyledChildren is set to this list, which the later pipes restrict and
 * price.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class GetStyledChildren : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        public int Order => 200;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            // The time is read once, so every row is compared against the same instant.
            var currentDateTime = DateTimeProvider.Current.Now;
            var parentProductId = parameter.ParentProductDto.Id;

            IQueryable<Product> query = unitOfWork.GetRepository<Product>().GetTableAsNoTracking()
                .Include(o => o.StyleTraitValues)
                .ThenInclude(p => p.StyleTrait)
                .Include(o => o.RuleManager)
                .ThenInclude(o => o.RuleClauses)
                .Include(o => o.ProductImages)
                .Include(o => o.ProductUnitOfMeasures);

            if (parameter.GetSpecifications)
            {
                query = query.Include(o => o.Specifications);
            }

            if (parameter.GetDocuments)
            {
                query = query.Include(o => o.Documents);
            }

            // A discontinued child is kept only if it tracks inventory. A null DeactivateOn counts
            // as never ending, and the end bound is strict, so a child deactivating exactly now is
            // dropped while one activating exactly now is kept.
            result.StyledChildren = query
                .Where(o => o.StyleParentId == parentProductId)
                .Where(o => !o.IsDiscontinued || (o.IsDiscontinued && o.TrackInventory))
                .Where(o => o.ActivateOn <= currentDateTime && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > currentDateTime)
                .ToList();

            return result;
        }
    }
}
