/*
 * Makes a user-profile importer available under the dependency name "AdminUserProfile", so a
 * lookup by that name resolves to this class. It declares no members of its own: every import
 * behaviour comes from BaseUserImporter.
 */
using Jalnotec.Account.Emails;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
    /// <summary>
    /// The name given here is the string used to pick this importer. The constructor hands all nine
    /// dependencies to the base class in the same order and does nothing else.
    /// </summary>
    [DependencyName("AdminUserProfile")]
    public class AdminUserProfileImporter : BaseUserImporter
    {
        public AdminUserProfileImporter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityDefinitionHelper entityDefinitionHelper,
            IEntityValidator entityValidator,
            IDataContentHelper dataContentHelper,
            IAccountActivationEmail accountActivationEmail,
            IWebsiteUtilities websiteUtilities,
            IAuthenticationService authenticationService,
            SecuritySettings securitySettings,
            IConnectionStringProvider connectionStringProvider)
            : base(
                unitOfWorkFactory,
                entityDefinitionHelper,
                entityValidator,
                dataContentHelper,
                accountActivationEmail,
                websiteUtilities,
                authenticationService,
                securitySettings,
                connectionStringProvider)
        {
        }
    }
}
