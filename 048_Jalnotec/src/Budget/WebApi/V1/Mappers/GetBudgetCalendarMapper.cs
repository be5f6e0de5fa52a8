/*
 * Converts between the single budget calendar route and the budget service. On the way in, it
 * takes the fiscal year from the request's route data. On the way out, it copies the service
 * result into a BudgetCalendarModel through the object-to-object mapper and then adds a Uri built
 * from that calendar's fiscal year. GetBudgetCalendarCollectionMapper also reuses MapResult for
 * each item in a list.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using System.Net.Http;

namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    public class GetBudgetCalendarMapper : IGetBudgetCalendarMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetBudgetCalendarMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            ObjectToObjectMapper = objectToObjectMapper;
            UrlHelper = urlHelper;
        }

        /// <summary>
        /// apiParameter is ignored, and the fiscal year comes from the route values instead.
        /// </summary>
        public virtual GetBudgetCalendarParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            var routeData = request.GetRouteData();
            var routeValues = routeData.Values;
            // The key is lowercase while the route template declares {fiscalYear}; Web API route
            // value lookups are case-insensitive. If the segment is not an integer, TryParse
            // leaves fiscalYear at 0, so "abc" produces a parameter for fiscal year 0 instead of
            // an error.
            int.TryParse(routeValues["fiscalyear"].ToString(), out var fiscalYear);
            return new GetBudgetCalendarParameter(fiscalYear);
        }
        
        public virtual BudgetCalendarModel MapResult(GetBudgetCalendarResult serviceResult, HttpRequestMessage request)
        {
            // Copies the result by matching member names, using the GetBudgetCalendarResult to
            // BudgetCalendarModel map in BudgetMapperProfile.
            var result = ObjectToObjectMapper.Map<GetBudgetCalendarResult, BudgetCalendarModel>(serviceResult);
            // The link is built from the mapped FiscalYear, not from the request, so a result with
            // fiscal year 25 links to the "BudgetCalendarV1" route with 25 as its segment.
            result.Uri = UrlHelper.Link("BudgetCalendarV1", new { fiscalYear = result.FiscalYear}, request);
            return result;
        }
    }
}
