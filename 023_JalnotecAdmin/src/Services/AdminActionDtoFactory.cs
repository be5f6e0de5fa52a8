/*
 * Builds the DTO that describes one admin action on a form for a given set of roles. Create finds
 * the runtime action registered for the entity type by case-insensitive name and loads the stored
 * configuration for the form and action. It then layers that configuration over the definition.
 * GetAdminActionPermission settles the permission in a fixed order: master edit mode, role
 * entries, entity edit rights, then the configured or default type. The unit of work is taken once
 * in the constructor and reused by every Create call.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Admin.AdminActions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public class AdminActionDtoFactory : IAdminActionDtoFactory
    {
        protected readonly IAdminActionProvider AdminActionProvider;
        protected readonly IMasterEditModeService MasterEditModeService;

        public AdminActionDtoFactory(
            IAdminActionProvider adminActionProvider,
            IMasterEditModeService masterEditModeService,
            IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.AdminActionProvider = adminActionProvider;
            this.MasterEditModeService = masterEditModeService;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        protected IUnitOfWork UnitOfWork { get; set; }

        public AdminActionDto Create(
            AdminActionDefinition adminActionDefinition,
            EntityDefinitionDto entityDefinition,
            string formName,
            IList<string> roles)
        {
            // When no registered action matches, adminAction stays null. The DTO then gets no
            // AngularDirective, and DisallowMasterEdit is treated as false.
            IAdminAction adminAction = this.AdminActionProvider.GetActionsForType(entityDefinition.EntityType).FirstOrDefault(o => o.Name.EqualsIgnoreCase(adminActionDefinition.Name));
            // The configuration is looked up by form name and action name, its natural key. Its
            // Label and ToolTip override the definition's whenever they are non-null.
            AdminActionConfiguration byNaturalKey = this.UnitOfWork.GetRepository<AdminActionConfiguration>().GetByNaturalKey(formName, adminActionDefinition.Name);
            return new AdminActionDto()
            {
                Name = adminActionDefinition.Name,
                Label = byNaturalKey?.Label ?? adminActionDefinition.Label,
                PermissionType = this.GetAdminActionPermission(adminActionDefinition, byNaturalKey, entityDefinition, roles, adminAction != null && adminAction.DisallowMasterEdit),
                ToolTip = byNaturalKey?.ToolTip ?? adminActionDefinition.ToolTip,
                ShowExpression = adminActionDefinition.ShowExpression,
                AngularDirective = adminAction == null ? null : adminAction.AngularDirective,
                AdminAction = adminAction,
                ViewType = adminActionDefinition.ViewType
            };
        }

        protected virtual AdminActionPermissionType GetAdminActionPermission(
            AdminActionDefinition adminActionDefinition,
            AdminActionConfiguration adminActionConfiguration,
            EntityDefinitionDto entityDefinition,
            IList<string> roles,
            bool disallowMasterEdit)
        {
            // Master edit mode grants Allowed to every action except those whose runtime action
            // sets DisallowMasterEdit.
            if (this.MasterEditModeService.IsEnabled() && !disallowMasterEdit)
            {
                return AdminActionPermissionType.Allowed;
            }
            
            // Role entries outrank everything below. When several of the caller's roles have
            // entries, each is parsed and the one with the smallest underlying enum value is
            // returned. Unparseable entries count as Custom.
            if (adminActionConfiguration != null && adminActionConfiguration.ActionPermissions.Any(o => roles.Contains(o.RoleName)))
            {
                return adminActionConfiguration.ActionPermissions.Where(o => roles.Contains(o.RoleName)).Select(o => this.ParseAdminActionPermission(o.PermissionType)).OrderBy(o => o).First();
            }
            
            // Entities that cannot be edited get Custom before any configured or default
            // permission type is looked at.
            if (!entityDefinition.CanEdit)
            {
                return AdminActionPermissionType.Custom;
            }
            
            // The configuration's PermissionType is parsed when IsBlank reports it non-blank;
            // otherwise the definition's own type is used.
            return !(adminActionConfiguration?.PermissionType).IsBlank() ? this.ParseAdminActionPermission(adminActionConfiguration.PermissionType) : adminActionDefinition.PermissionType;
        }

        /// <summary>
        /// Enum.TryParse is case-sensitive here, and a null permission becomes an empty string. So
        /// null or any name that matches no member returns Custom rather than throwing.
        /// </summary>
        protected virtual AdminActionPermissionType ParseAdminActionPermission(string permission)
        {
            AdminActionPermissionType result;
            if (!System.Enum.TryParse(permission ?? string.Empty, out result))
            {
                return AdminActionPermissionType.Custom;
            }
            
            return result;
        }
    }
}
