/*
 * Exposes the Spire logs repository table read-only through OData, as the full queryable set or a
 * single entry by string id; both calls first run Authorize, which throws a 401 HttpException when
 * no admin user profile exists.
 */
using System.Linq;
using System.Web.Http;
using Jalnotec.Admin.SpireLogs;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("spirelogs")]
	public class SpireLogsController : ODataController
	{
		protected readonly ISpireLogsRepository SpireLogsRepository;

		public SpireLogsController(ISpireLogsRepository spireLogsRepository)
		{
			this.SpireLogsRepository = spireLogsRepository;
		}

		/// <summary>
		/// No default ordering is added to the query and no null checks are generated for nested
		/// property access.
		/// </summary>
		[EnableQuery(EnsureStableOrdering = false, HandleNullPropagation = HandleNullPropagationOption.False)]
		public virtual IHttpActionResult Get()
		{
			this.Authorize();

			return this.Ok(this.SpireLogsRepository.GetTable());
		}

		[EnableQuery]
		public virtual IHttpActionResult Get([FromODataUri] string key)
		{
			this.Authorize();

			return this.Ok(SingleResult.Create(this.SpireLogsRepository.GetTable().Where(o => o.Id == key)));
		}

		protected virtual void Authorize()
		{
			if (AdminContext.Current.UserProfile == null)
			{
				throw new System.Web.HttpException(401, "User was not authenticated.");
			}
		}
	}
}
