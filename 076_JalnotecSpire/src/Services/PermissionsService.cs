/*
 * Builds the current user's editing permissions from their role names. GetPermissions looks up the
 * roles for the identity's name through the authentication service. Each role family then becomes
 * either a partial PermissionsModel with its flags set to true or a fresh model. MergePermissions
 * combines all the partial models with a logical OR, so grants only add up and no role can take
 * away a flag another role gave. The widget settings affect only the advanced-features flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Spire.Models;

namespace Jalnotec.Spire.Services
{
    public class PermissionsService : IPermissionsService, IDependency
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly WidgetsSettings _widgetsSettings;

        public PermissionsService(
            IAuthenticationService authenticationService,
            WidgetsSettings widgetsSettings)
        {
            _authenticationService = authenticationService;
            _widgetsSettings = widgetsSettings;
        }

        public PermissionsModel GetPermissions()
        {
            // A HashSet collapses duplicate role names and makes the checks below quick. Its
            // default comparer is case-sensitive, so role names must match exactly.
            var roles = new HashSet<string>(_authenticationService
                .GetRolesForUser(_authenticationService.Identity.Name)
                .Select(o => o.RoleName));

            var isContentEditor      = roles.Contains("CMS_ContentEditor");
            var isContentDeveloper   = roles.Contains("CMS_ContentDeveloper");
            var isSiteEditor         = roles.Contains("CMS_SiteEditor");
            var isPublisher          = roles.Contains("CMS_Publisher");
            // isAdmin appears in every condition below, so a system admin gets every flag this
            // method sets. The one exception is CanUseAdvancedFeatures, which the site setting can
            // still withhold.
            var isAdmin              = roles.Contains("CMS_SystemAdmin");

            var contentRoles = (isContentEditor || isContentDeveloper || isSiteEditor || isAdmin)
                ? new PermissionsModel
                {
                    CanAddWidget = true,
                    CanDeleteWidget = true,
                    CanMoveWidgets = true,
                    CanEditWidget = true,
                    CanCreatePage = true,
                    CanDeletePage = true,
                    CanCreateVariant = true,
                    CanCopyPage = true,
                    CanMovePages = true
                }
                : new PermissionsModel();

            var designRoles = (isSiteEditor || isAdmin)
                ? new PermissionsModel
                {
                    CanAddSystemWidget = true,
                    CanDeleteSystemWidget = true,
                    CanMoveSystemWidgets = true,
                    CanEditSystemWidget = true,
                    CanEditSystemWidgetSettings = true,
                    CanCreateExperiments = true
                }
                : new PermissionsModel();

            var publishRoles = (isPublisher || isAdmin)
                ? new PermissionsModel
                {
                    CanApproveContent = true,
                    CanPublishContent = true,
                    CanRollbackContent = true
                }
                : new PermissionsModel();

            var adminRoles = isAdmin
                ? new PermissionsModel
                {
                    CanEditGlobalStyleGuide = true,
                    CanRestoreContent = true
                }
                : new PermissionsModel();

            var advancedSearchRoles = (isContentEditor || isContentDeveloper || isSiteEditor || isAdmin)
                ? new PermissionsModel
                {
                    CanUseSearchDataMode = true
                }
                : new PermissionsModel();

            // Both the site setting and the role are needed. For example, a content developer gets
            // CanUseAdvancedFeatures only when AdvancedSpireCmsFeatures is true.
            var advancedCmsRoles = (_widgetsSettings.AdvancedSpireCmsFeatures && (isContentDeveloper || isAdmin))
                ? new PermissionsModel
                {
                    CanUseAdvancedFeatures = true
                }
                : new PermissionsModel();

            return MergePermissions(new[]
            {
                contentRoles, designRoles, publishRoles, adminRoles, advancedSearchRoles, advancedCmsRoles
            });
        }

        /// <summary>
        /// Only public bool properties that can be both read and written take part. A flag of any
        /// other type, or one without a setter, is never merged. For example, if only contentRoles
        /// has CanEditWidget true, the merged model still gets CanEditWidget true.
        /// </summary>
        private PermissionsModel MergePermissions(ICollection<PermissionsModel> sources)
        {
            var merged = new PermissionsModel();

            var props = typeof(PermissionsModel).GetProperties()
                .Where(prop => prop.CanRead && prop.CanWrite && prop.PropertyType == typeof(bool))
                .Where(prop => sources.Any(source => (bool)prop.GetValue(source)));

            foreach (var prop in props)
            {
                // Only true is ever written. A property that is false in every source keeps
                // whatever value a new PermissionsModel gives it.
                prop.SetValue(merged, true);
            }

            return merged;
        }
    }
}
