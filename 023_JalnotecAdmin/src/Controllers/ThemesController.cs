/*
 * Provides two admin endpoints for theme work. One builds an encrypted preview request aimed at a
 * website's theme preview route. The other lists, for each content item class used by templates of
 * any theme, the default template that the given theme supplies. Both read through the one unit of
 * work obtained in the constructor. The preview action also requires a signed-in admin profile and
 * returns a partial view model, while the listing is returned as camel-cased JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Models;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Admin.Controllers
{
    [DependencyName("Admin:Themes")]
    [AdminAuthorization]
    public class ThemesController : Controller
    {
        #region Dependencies and Constructor

        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IWebsiteUtilities WebsiteUtilities;
        protected readonly ISystemSettingProvider SystemSettingProvider;

        public ThemesController(IUnitOfWorkFactory unitOfWorkFactory, IWebsiteUtilities websiteUtilities, ISystemSettingProvider systemSettingProvider, SecuritySettings securitySettings)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.WebsiteUtilities = websiteUtilities;
            this.SystemSettingProvider = systemSettingProvider;
        }

        #endregion

        [HttpPost]
        public ActionResult PreviewVersion(Guid websiteId, Guid themeVersionId, string previewResourceIds, bool bundleResources)
        {
            if (AdminContext.Current.UserProfile == null)
                return new HttpUnauthorizedResult();

            var website = UnitOfWork.GetRepository<Website>().Get(websiteId);

            // The whole query-style string is encrypted together, so the theme version, the
            // resource ids, a UTC round-trip ("O") timestamp and the bundling flag travel as one
            // opaque value alongside the URI.
            var nameValues = $"ThemeVersionId={themeVersionId}&ResourceIds={previewResourceIds}&Now={DateTime.UtcNow:O}&bundleResources={bundleResources}";

            var secureString = EncryptionHelper.Encrypt(nameValues);

            // The target is the website's default domain with the fixed preview path appended.
            var uri = this.WebsiteUtilities.GenerateUriWithDefaultDomain(website, "/Theme/PreviewVersion").ToString();

            return this.PartialView(new PreviewVersionModel
            {
                Uri = uri,
                SecureString = secureString,
            });
        }

        [HttpGet]
        public ActionResult WidgetTemplates(Guid themeId)
        {
            // Class names are gathered from the templates of every theme. A class that this theme
            // has no default template for still gets a row, with its template fields left empty.
            var contentItemClasses = this.UnitOfWork.GetRepository<ContentItemTemplate>().GetTable()
                .Select(o => o.ContentItemClass)
                .Distinct();

            var contentItemTemplates = this.UnitOfWork.GetRepository<ContentItemTemplate>().GetTable()
                .Where(o => o.ThemeId == themeId && o.IsDefault);

            var widgetTemplateModels = new List<object>();

            foreach (var contentItemClass in contentItemClasses)
            {
                // Takes the first default template of this theme for the class. When none exists,
                // the null-conditional chain below yields null ids and dates, false for
                // IsSystemTemplate and an empty Status.
                var contentItemTemplate = contentItemTemplates.FirstOrDefault(o => o.ContentItemClass == contentItemClass);

                var modifiedOn = contentItemTemplate?.LastEditedOn?.UtcDateTime;

                // For example, Group "Layouts" with Name "Card" gives "Layouts/Card", a blank
                // group gives just "Card", and a missing template gives an empty string.
                var templateName = contentItemTemplate == null
                    ? string.Empty
                    : (contentItemTemplate.Group.IsBlank() ? string.Empty : contentItemTemplate.Group + "/") + contentItemTemplate.Name;

                widgetTemplateModels.Add(new WidgetTemplateModel
                {
                    Id = contentItemTemplate?.Id,
                    ContentItemClass = contentItemClass,
                    ContentItemTemplateId = contentItemTemplate?.Id,
                    IsSystemTemplate = contentItemTemplate?.IsSystemTemplate ?? false,
                    ModifiedBy = contentItemTemplate?.LastEditedBy?.UserName,
                    ModifiedOn = modifiedOn,
                    Status = contentItemTemplate?.Status ?? string.Empty,
                    TemplateName = templateName,
                    ThemeId = themeId,
                    VersionNumber = contentItemTemplate?.LastEditedVersionNumber,
                });
            }

            // AllowGet lets the JSON be returned to this HttpGet action.
            return new JsonCamelCaseResult(widgetTemplateModels, JsonRequestBehavior.AllowGet);
        }
    }
}
