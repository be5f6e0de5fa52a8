/*
 * Fills result.CategoryPersonasLookup, mapping each category not yet deactivated to the names of
 * its personas that are not yet deactivated. It reads them in one query with change tracking off.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class LoadCategoryPersonas : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>
    {
        /// <summary>
        /// Order 300 is the lowest of the GetProductRssFeed pipes in this group.
        /// </summary>
        public int Order
        {
            get { return 300; }
        }

        [SuppressMessage("Globalization", "CA1304:Specify CultureInfo", MessageId = "System.String.ToLower", Justification = "We did not have this in a pipeline before")]
        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            // The time is read once, so the category filter and the persona filter compare against
            // the same instant.
            var now = DateTimeProvider.Current.Now;
#pragma warning disable CA1862 // Use the 'StringComparison' method overloads to perform case-insensitive string comparisons
            // Only DeactivateOn is tested, not ActivateOn. The test is strictly greater, so a
            // category or persona whose DeactivateOn equals now is left out.
            result.CategoryPersonasLookup = unitOfWork.GetRepository<Category>().GetTableAsNoTracking().Include(c => c.Personas)
                .Where(c => c.DeactivateOn == null || c.DeactivateOn > now)
                .Select(c => new
                {
                    c.Id,
                    Personas = c.Personas.Where(p => p.DeactivateOn == null || p.DeactivateOn > now).Select(c => c.Name)
                }).ToList()
                .ToDictionary(c => c.Id, c => c.Personas);
#pragma warning restore CA1862 // Use the 'StringComparison' method overloads to perform case-insensitive string comparisons            
            return result;
        }
    }
}
