/*
 * Serves application log entries from the Elasticsearch logs repository over OData. The collection
 * action is limited to two log sources, and the keyed action looks up one entry by id. Both
 * actions call Authorize before building their query, and EnableQuery then applies the client's
 * query options.
 */
using System.Linq;
using System.Web;
using System.Web.Http;

using Jalnotec.Admin.ElasticSearchLogs;

using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("applicationEsLogs")]
    public class ApplicationEsLogsController : ODataController
    {
        protected readonly IElasticSearchLogsRepository ElasticSearchLogsRepository;

        public ApplicationEsLogsController(IElasticSearchLogsRepository elasticSearchLogsRepository)
        {
            this.ElasticSearchLogsRepository = elasticSearchLogsRepository;
        }

        /// <summary>
        /// Turns off the key ordering OData adds for paging and the null checks in generated
        /// expressions.
        /// </summary>
        [EnableQuery(EnsureStableOrdering = false, HandleNullPropagation = HandleNullPropagationOption.False)]
        public virtual IHttpActionResult Get()
        {
            this.Authorize();
            // Entries whose Source is neither of these two values are never returned here.
            return this.Ok(this.ElasticSearchLogsRepository.GetTable<ApplicationEsLog>().Where(o => o.Source == "applicationLog" || o.Source == "Global.asax"));
        }

        [EnableQuery]
        public virtual IHttpActionResult Get([FromODataUri] string key)
        {
            this.Authorize();
            // SingleResult makes OData treat the filtered query as one entity, not a collection.
            return this.Ok(SingleResult.Create(this.ElasticSearchLogsRepository.GetTable<ApplicationEsLog>().Where(o => o.Id == key)));
        }

        protected virtual void Authorize()
        {
            // A missing profile throws 401 before any repository query is built.
            if (AdminContext.Current.UserProfile == null)
            {
                throw new HttpException(401, "User was not authenticated.");
            }
        }
    }
}
