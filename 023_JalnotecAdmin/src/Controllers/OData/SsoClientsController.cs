/*
 * Provides OData list, read, create, update and delete of SSO clients keyed by ClientId, all gated
 * by Authorize: no admin user profile gives 401, and only members of BRARETIA_System,
 * BRARETIA_Implementer or BRARETIA_Admin pass the 403 check. Writes go through the repository's
 * async methods, whose result carries Success and Message; a failed result becomes a 400 with that
 * message.
 */
using Jalnotec.Core.Security;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Threading.Tasks;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("ssoclients")]
    public class SsoClientsController : ODataController
    {
        protected readonly ISsoClientRepository SsoClientRepository;

        public SsoClientsController(ISsoClientRepository ssoClientRepository)
        {
            this.SsoClientRepository = ssoClientRepository;
        }

        [EnableQuery]
        public virtual IHttpActionResult Get()
        {
            this.Authorize();

            return this.Ok(this.SsoClientRepository.GetTable());
        }

        [EnableQuery]
        public virtual IHttpActionResult Get([FromODataUri] string key)
        {
            this.Authorize();

            return this.Ok(SingleResult.Create(this.SsoClientRepository.GetTable().Where(o => o.ClientId == key)));
        }

        public virtual async Task<IHttpActionResult> Post(SsoClientDto entity)
        {
            this.Authorize();

            // Model validation precedes the insert, so an invalid body never reaches the
            // repository.
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            var result = await this.SsoClientRepository.InsertAsync(entity);

            if (!result.Success)
            {
                return this.BadRequest(result.Message);
            }

            return this.Created(entity);
        }

        [AcceptVerbs(new[] { "PATCH", "MERGE" })]
        public virtual async Task<IHttpActionResult> Patch([FromODataUri] string key, SsoClientDto entity)
        {
            this.Authorize();

            // Checks run in this order: a key that differs from the body's ClientId gives 400, a
            // client missing from the repository gives 404, and only then is invalid model state
            // reported as 400.
            if (key != entity.ClientId)
            {
                return this.BadRequest($"Uri id {key} does not match entity id {entity.ClientId}.");
            }

            if (this.SsoClientRepository.Get(key) == null)
            {
                return this.NotFound();
            }

            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            var result = await this.SsoClientRepository.UpdateAsync(entity);

            if (!result.Success)
            {
                return this.BadRequest(result.Message);
            }

            return this.Updated(entity);
        }

        public virtual async Task<IHttpActionResult> Delete([FromODataUri] string key)
        {
            this.Authorize();

            // The stored client is looked up first so a missing key yields 404 and the repository
            // deletes the fetched object rather than one built from the request.
            var ssoClientDto = this.SsoClientRepository.Get(key);

            if (ssoClientDto == null)
            {
                return this.NotFound();
            }

            var result = await this.SsoClientRepository.DeleteAsync(ssoClientDto);

            if (!result.Success)
            {
                return this.BadRequest(result.Message);
            }

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        [HttpDelete]
        [Route("api/v1/admin/ssoclients/delete")]
        public virtual async Task<IHttpActionResult> DeleteRoute([FromUri] string[] ids)
        {
            // Only the first id of the array is deleted; authorization and the not-found check
            // happen inside Delete.
            return await this.Delete(ids.First());
        }

        protected virtual void Authorize()
        {
            if (AdminContext.Current.UserProfile == null)
            {
	            throw new HttpException(401, "Not Authorized");
            }

            if (!this.CanCurrentUserAccessSsoClients())
            {
                throw new HttpException(403, "Forbidden");
            }
        }

        private bool CanCurrentUserAccessSsoClients()
        {
            // Any one of the three roles grants access; being authenticated alone ends in 403.
            return AdminContext.Current.IsUserInRole("BRARETIA_System") || AdminContext.Current.IsUserInRole("BRARETIA_Implementer") || AdminContext.Current.IsUserInRole("BRARETIA_Admin");
        }
    }
}
