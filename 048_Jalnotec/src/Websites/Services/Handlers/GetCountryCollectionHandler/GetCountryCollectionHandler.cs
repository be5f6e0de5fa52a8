/*
 * Builds the list of countries for the current website as a chain of handlers, each passing the
 * shared result object to NextHandler. GetCountryQuery starts a deferred query on the Country
 * table, ApplyFiltering narrows it, and ApplySort orders it. ExecuteQuery then runs it, and
 * CreateGetCountryResults wraps each entity. GetStates can then attach each country's states. Each
 * step reads what a lower-Order step left in the result, so the Order values 500 through 1000 must
 * keep this sequence.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetCountryCollectionHandler
{
    [DependencyName("GetStates")]
    public sealed class GetStates : HandlerBase<GetCountryCollectionParameter, GetCountryCollectionResult>
    {
        /// <summary>
        /// Lazy defers resolving the website service until Value is first read, which happens only
        /// on the state-loading path below.
        /// </summary>
        private Lazy<IWebsiteService> websiteService;
        public GetStates(Lazy<IWebsiteService> websiteService)
        {
            this.websiteService = websiteService;
        }

        public override int Order
        {
            get
            {
                // Highest Order here because it reads GetCountryResults, which is filled by
                // CreateGetCountryResults at 900.
                return 1000;
            }
        }

        public override GetCountryCollectionResult Execute(IUnitOfWork unitOfWork, GetCountryCollectionParameter parameter, GetCountryCollectionResult result)
        {
            if (!parameter.GetStates)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!result.GetCountryResults.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // With several countries, one batched call fetches states for all their ids, and the
            // results are split per country afterwards, instead of calling the service once per
            // country.
            if (result.GetCountryResults.Count() > 1)
            {
                var stateCollectionResult = this.websiteService.Value.GetStateCollection(new GetStateCollectionParameter { CountryIds = result.GetCountryResults.Select(o => o.Country.Id).ToList() });
                if (stateCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetCountryCollectionResult>(result, stateCollectionResult.SubCode, stateCollectionResult.Message);
                }

                // A lookup returns an empty sequence for a missing key. For example, if countries
                // 1 and 2 are loaded but only country 1 has states, country 2 still gets empty
                // lists rather than null.
                var groupedStates = stateCollectionResult.StateCollection.ToLookup(o => o.CountryId);
                var groupedGetStateResults = stateCollectionResult.GetStateResults.ToLookup(o => o.State.CountryId);
                foreach (var getCountryResult in result.GetCountryResults)
                {
                    var key = getCountryResult.Country.Id;
                    // Each country gets its own result object built from the grouped slices, not
                    // the batched service result itself.
                    getCountryResult.GetStateCollectionResult = new GetStateCollectionResult
                    {
                        GetStateResults = groupedGetStateResults[key].ToList(),
                        StateCollection = groupedStates[key].ToList()
                    };
                }
            }
            else
            {
                // Exactly one country reaches this branch, because Any passed and the count is not
                // above one, so this is never null here.
                var getCountryResult = result.GetCountryResults.FirstOrDefault();
                // The service result is stored as returned, so its ResultCode and Message are what
                // the check below inspects.
                getCountryResult.GetStateCollectionResult = this.websiteService.Value.GetStateCollection(new GetStateCollectionParameter { CountryId = getCountryResult.Country.Id });
                if (getCountryResult.GetStateCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetCountryCollectionResult>(result, getCountryResult.GetStateCollectionResult.SubCode, getCountryResult.GetStateCollectionResult.Message);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("GetCountryQuery")]
    public sealed class GetCountryQuery : HandlerBase<GetCountryCollectionParameter, GetCountryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetCountryCollectionResult Execute(IUnitOfWork unitOfWork, GetCountryCollectionParameter parameter, GetCountryCollectionResult result)
        {
            // Only builds a deferred query over the full table; nothing is read until ExecuteQuery
            // calls ToList.
            result.CountryQuery = unitOfWork.GetRepository<Country>().GetTable();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetCountryCollectionParameter, GetCountryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetCountryCollectionResult Execute(IUnitOfWork unitOfWork, GetCountryCollectionParameter parameter, GetCountryCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            if (parameter.CountryId.HasValue)
            {
                // The id filter is optional; without it every matching country stays in the query.
                result.CountryQuery = result.CountryQuery.Where(o => o.Id == parameter.CountryId.Value);
            }

            // Always applied, even when an id was given, so a requested country that is inactive
            // or not linked to the current website drops out.
            result.CountryQuery = result.CountryQuery.Where(o => o.Websites.Any(p => p.Id == websiteId) && o.IsActive);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetCountryCollectionParameter, GetCountryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetCountryCollectionResult Execute(IUnitOfWork unitOfWork, GetCountryCollectionParameter parameter, GetCountryCollectionResult result)
        {
            // A blank Sort falls back to Name; otherwise Dynamic LINQ parses the string as an
            // ordering expression such as "Name desc".
            result.CountryQuery = (parameter.Sort.IsBlank() ? result.CountryQuery.OrderBy(o => o.Name) : result.CountryQuery.OrderBy(parameter.Sort));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetCountryCollectionParameter, GetCountryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override GetCountryCollectionResult Execute(IUnitOfWork unitOfWork, GetCountryCollectionParameter parameter, GetCountryCollectionResult result)
        {
            // Runs the composed query once, with all filters and ordering applied, and
            // materializes the entities.
            result.CountryCollection = result.CountryQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("CreateGetCountryResults")]
    public sealed class CreateGetCountryResults : HandlerBase<GetCountryCollectionParameter, GetCountryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetCountryCollectionResult Execute(IUnitOfWork unitOfWork, GetCountryCollectionParameter parameter, GetCountryCollectionResult result)
        {
            // Wraps each entity in its own result; GetStateCollectionResult stays unset until the
            // GetStates step fills it.
            result.GetCountryResults = result.CountryCollection.Select(c => new GetCountryResult
            {
                Country = c
            }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
