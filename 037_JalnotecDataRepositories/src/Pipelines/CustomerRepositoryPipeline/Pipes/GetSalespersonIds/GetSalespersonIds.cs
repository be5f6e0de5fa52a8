/*
 * Resolves the salesperson ids a user profile may act for: the profile's own salesperson record
 * plus each salesperson whose SalesManagerId points at it. The result is cached per profile id for
 * the minutes the parameter supplies.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetSalespersonIds
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

    public sealed class GetSalespersonIds : IPipe<GetSalespersonIdsParameter, GetSalespersonIdsResult>
    {
        private readonly ICacheManager cacheManager;

        public GetSalespersonIds(ICacheManager cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public int Order => 100;

        public GetSalespersonIdsResult Execute(IUnitOfWork unitOfWork, GetSalespersonIdsParameter parameter, GetSalespersonIdsResult result)
        {
            result.SalespersonIds = this.cacheManager.Get(
                $"SalespersonIdsFor{parameter.UserProfileId}",
                () =>
                {
                    var salespersons = unitOfWork.DataProvider.LinqQuery<Salesperson>();

                    var userSalespersonId = salespersons
                        .Where(o => o.UserProfileId == parameter.UserProfileId)
                        .Select(o => o.Id)
                        .FirstOrDefault();

                    // FirstOrDefault on a Guid yields Guid.Empty when no salesperson belongs to
                    // the profile, so such users get an empty list.
                    if (userSalespersonId == Guid.Empty)
                    {
                        return new List<Guid>();
                    }

                    // Only direct reports are gathered; salespeople under those reports are not
                    // reached.
                    var subSalespersonIds = salespersons
                        .Where(o => o.SalesManagerId == userSalespersonId)
                        .Select(o => o.Id)
                        .ToList();

                    var salespersonIds = new List<Guid> { userSalespersonId };
                    salespersonIds.AddRange(subSalespersonIds);
                    // Example: own id A with reports B and C gives [A, B, C]; Distinct drops the
                    // second A if A's SalesManagerId is A itself.
                    return salespersonIds.Distinct().ToList();
                },
                parameter.SalespersonIdCacheMinutes);

            return result;
        }
    }
}
