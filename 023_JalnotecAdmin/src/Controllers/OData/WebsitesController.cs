namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Web.Http;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for websites: the model's entity set Websites, through the base controller's
    /// reads and writes and archiving (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("websites")]
    [AdminApiAuthorization(typeof(Website))]
    public class WebsitesController : ODataArchivableController<Website>
    {
        public WebsitesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk archive over HTTP DELETE, with ids bound from the query string (ids=...&amp;ids=...).
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            return this.Archive(ids, new ODataActionParameters());
        }

        /// <summary>
        /// Bulk delete over HTTP DELETE, with ids bound from the query string as the archive route's.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }
    }
}
