/*
 * Serves the admin import screens for one entity type. It looks the entity up by its plural name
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
    /// The console's import pages (written from their views, Areas/Admin/Views/Import, which the dashboard's
    /// "Import" links open): an entity's import by its plural name, and an import job's page. An unknown entity is 404.
    /// </summary>
    [DependencyName("Admin:Import"), AdminAuthorization]
    public class ImportController : Controller
    {
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;

        public ImportController(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult Import(string pluralizedName)
        {
            // Unlike Details, this action gives the view the whole entity definition, including
            // the user's resolved rights and its properties.
            var entityDefinition = this.EntityDefinitionProvider.GetByPluralizedName(pluralizedName, AdminContext.Current.UserProfile.UserName);
            return entityDefinition == null ? (ActionResult)this.HttpNotFound() : this.PartialView("Import", entityDefinition);
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult Details(string pluralizedName, Guid jobId)
        {
            // This is the same per-user lookup as in Import; a null result is the only case that
            // gives 404 here.
            var entityDefinition = this.EntityDefinitionProvider.GetByPluralizedName(pluralizedName, AdminContext.Current.UserProfile.UserName);
            // Names in the view model come from the definition, so the plural name keeps the
            // definition's casing even when the route used another, because the lookup ignores
            // case.
            return entityDefinition == null
                ? (ActionResult)this.HttpNotFound()
                : this.PartialView("Details", new ImportDetailsViewModel { JobId = jobId, PluralizedName = entityDefinition.PluralizedName, PluralizedLabel = entityDefinition.PluralizedLabel });
        }
    }
}
