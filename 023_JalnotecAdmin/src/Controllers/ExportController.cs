/*
 * Serves the admin export screens for one entity type. It looks the entity up by its plural name
 * for the signed-in admin user, then renders a partial view.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The console's export pages (written from their views, Areas/Admin/Views/Export, which the dashboard's
    /// "Export" links open): an entity's export by its plural name, and an export job's page. An unknown entity is 404.
    /// </summary>
    [DependencyName("Admin:Export"), AdminAuthorization]
    public class ExportController : Controller
    {
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;

        public ExportController(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult ExportEntities(string pluralizedName)
        {
            // An export of a whole entity has no job, so the view model's JobId is null.
            return this.ExportView("ExportEntities", pluralizedName, null);
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult Details(string pluralizedName, Guid jobId)
        {
            return this.ExportView("Details", pluralizedName, jobId);
        }

        private ActionResult ExportView(string viewName, string pluralizedName, Guid? jobId)
        {
            // The lookup passes the current admin's user name, so the definition comes back with
            // that user's rights; a name that matches no definition gives null.
            var entityDefinition = this.EntityDefinitionProvider.GetByPluralizedName(pluralizedName, AdminContext.Current.UserProfile.UserName);
            // The view model takes the plural name from the definition rather than from the route
            // text, so it has the definition's casing even though the lookup ignores case.
            return entityDefinition == null
                ? (ActionResult)this.HttpNotFound()
                : this.PartialView(viewName, new ExportViewModel { JobId = jobId, PluralizedName = entityDefinition.PluralizedName, PluralizedLabel = entityDefinition.PluralizedLabel });
        }
    }
}
