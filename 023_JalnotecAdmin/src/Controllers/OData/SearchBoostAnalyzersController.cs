/*
 * Lists the search custom analyzer's boost analyzers as an OData-queryable collection of name and
 * value DTOs. Unauthenticated callers get an HttpException with status 401 instead of data.
 */
using System.Linq;
using Jalnotec.Admin.Dtos;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.WebApi;
using Microsoft.AspNet.OData;
using System.Web.Http;

namespace Jalnotec.Admin.Controllers.OData
{
    [RoutePrefix("searchboostanalyzers")]
    public class SearchBoostAnalyzersController : ODataController
    {
        private ISearchCustomAnalyzer searchCustomAnalyzer;
        
        public SearchBoostAnalyzersController(ISearchCustomAnalyzer searchCustomAnalyzer)
        {
            this.searchCustomAnalyzer = searchCustomAnalyzer;
        }

        [EnableQuery]
        public virtual IHttpActionResult Get()
        {
            if (AdminContext.Current.UserProfile == null)
            {
	            throw new System.Web.HttpException(401, "User was not authenticated.");
            }

            // The projection is deferred, so the filtering and paging from EnableQuery are applied
            // when the result is written.
            var analyzers = searchCustomAnalyzer.GetSearchBoostAnalyzers().Select(x => new SearchBoostAnalyzerDto
            {
                Name = x.Name,
                Value = x.Value
            });

            return this.Ok(analyzers);
        }
    }
}
