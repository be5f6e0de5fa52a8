/*
 * Builds entity definitions for the admin. Each stored definition is combined with its
 * configuration row from the database and turned into a DTO with its properties. The DTO is then
 * passed to the permission provider together with the user's roles. Every public lookup goes
 * through GetRoles and Build, so one lookup costs at most one role query plus one configuration
 * query for each definition built.
 */
namespace Jalnotec.Admin.Providers
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;

    using Jalnotec.Admin.Services;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Security;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Entity definitions as one user sees them: the stored definition, with the labels of its
    /// configuration row and the rights of the user's roles. Without a user name the rights are
    /// those of the definition and configuration alone.
    /// </summary>
    public class EntityDefinitionProvider : IEntityDefinitionProvider
    {
        private readonly IEntityDefinitionRepository entityDefinitionRepository;
        private readonly IEntityPermissionProvider entityPermissionProvider;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        /// <summary>
        /// The authentication service is wrapped in Lazy, so its Value is read only when GetRoles
        /// receives a user name that is not blank.
        /// </summary>
        private readonly Lazy<IAuthenticationService> authenticationService;

        public EntityDefinitionProvider(IEntityDefinitionRepository entityDefinitionRepository, IEntityPermissionProvider entityPermissionProvider, IUnitOfWorkFactory unitOfWorkFactory, Lazy<IAuthenticationService> authenticationService)
        {
            this.entityDefinitionRepository = entityDefinitionRepository;
            this.entityPermissionProvider = entityPermissionProvider;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.authenticationService = authenticationService;
        }

        public IList<EntityDefinitionDto> GetEntities(string username = null)
        {
            var roles = this.GetRoles(username);
            // Roles are fetched once and shared by every definition in the list, but each
            // definition still runs its own configuration query.
            return this.entityDefinitionRepository.GetList().Select(o => this.Build(o, roles, username)).ToList();
        }

        public EntityDefinitionDto GetByName(string name, string username = null)
        {
            return this.Build(this.entityDefinitionRepository.GetByName(name), this.GetRoles(username), username);
        }

        public EntityDefinitionDto GetByNameForRoles(string name, List<string> roles)
        {
            // Passing no user name makes Build treat the caller as able to see personal data, so
            // only the given roles limit the result.
            return this.GetByNameForRoles(name, roles, null);
        }

        public EntityDefinitionDto GetByNameForRoles(string name, IList<string> roles, string userName)
        {
            return this.Build(this.entityDefinitionRepository.GetByName(name), roles, userName);
        }

        public EntityDefinitionDto GetByPluralizedName(string pluralizedName, string userName = null)
        {
            // The plural name is matched without regard to case and the first match wins; when
            // nothing matches, Build returns null.
            var definition = this.entityDefinitionRepository.GetList().FirstOrDefault(o => o.PluralizedName.EqualsIgnoreCase(pluralizedName));
            return this.Build(definition, this.GetRoles(userName), userName);
        }

        private IList<string> GetRoles(string userName)
        {
            // A blank user name gives no roles, so rights fall back to the configuration and the
            // definition. The prefix is removed and then added again, so a name passed with or
            // without it resolves to the same prefixed account.
            return userName.IsBlank()
                ? new List<string>()
                : this.authenticationService.Value.GetRolesForUser(AdminUserNameHelper.AddPrefix(AdminUserNameHelper.RemovePrefix(userName))).Select(o => o.RoleName).ToList();
        }

        private EntityDefinitionDto Build(EntityDefinition definition, IList<string> roles, string userName)
        {
            if (definition == null)
            {
                return null;
            }

            // The configuration is read without tracking, with its entity permissions and each
            // property configuration's permissions loaded, because the permission provider reads
            // all of them. The row may be missing, and every use below allows for null.
            var configuration = this.unitOfWorkFactory.GetUnitOfWork().GetRepository<EntityConfiguration>().GetTableAsNoTracking()
                .Include(o => o.EntityPermissions)
                .Include("PropertyConfigurations.PropertyPermissions")
                .FirstOrDefault(o => o.Name == definition.Name);

            // For each descriptive text, a configuration value that is not blank replaces the
            // definition's, while a blank or missing one keeps the definition's. Example: a blank
            // configuration Label and a definition Label of Orders give Orders.
            var dto = new EntityDefinitionDto(definition.EntityType)
            {
                Name = definition.Name,
                PluralizedName = definition.PluralizedName,
                Description = configuration?.Description.IsBlank() == false ? configuration.Description : definition.Description,
                Label = configuration?.Label.IsBlank() == false ? configuration.Label : definition.Label,
                PluralizedLabel = configuration?.PluralizedLabel.IsBlank() == false ? configuration.PluralizedLabel : definition.PluralizedLabel,
                DisplayNameFormat = configuration?.DisplayNameFormat.IsBlank() == false ? configuration.DisplayNameFormat : definition.DisplayNameFormat,
                Assignments = definition.Assignments,
                AssignmentPairs = definition.AssignmentPairs,
                IsArchivable = definition.IsArchivable,
                IsImmutable = definition.IsImmutable,
                EnforceSingleDefault = definition.EnforceSingleDefault,
                EnforceSingleDefaultForProperty = definition.EnforceSingleDefaultForProperty,
                EnforceSingleDefaultPropertyName = definition.EnforceSingleDefaultPropertyName,
                PotentialPropertiesForParentEntityId = definition.PotentialPropertiesForParentEntityId,
                UniqueConstraints = definition.UniqueConstraints,
                UniqueConstraintLinks = definition.UniqueConstraintLinks,
                TranslatablePropertyNames = definition.Properties.Where(o => o.IsTranslatable).Select(o => o.Name).ToList()
            };

            // Properties are added before permissions are resolved because the permission provider
            // walks dto.Properties.
            foreach (var property in definition.Properties)
            {
                // Property configurations are matched by name without regard to case; a property
                // without one keeps all of its definition values.
                var propertyConfiguration = configuration?.PropertyConfigurations.FirstOrDefault(o => o.Name.EqualsIgnoreCase(property.Name));
                // Id comes from the configuration row when there is one. IsTranslatable and
                // IsRequired prefer the configuration row's value, and use the definition's only
                // when that value is null or the row is missing.
                dto.Properties.Add(new PropertyDefinitionDto(property.PropertyType)
                {
                    Id = propertyConfiguration?.Id ?? Guid.Empty,
                    Name = property.Name,
                    Label = propertyConfiguration?.Label.IsBlank() == false ? propertyConfiguration.Label : property.Label,
                    HintText = propertyConfiguration?.HintText.IsBlank() == false ? propertyConfiguration.HintText : property.HintText,
                    ToolTip = propertyConfiguration?.ToolTip.IsBlank() == false ? propertyConfiguration.ToolTip : property.ToolTip,
                    HintTextPropertyName = property.HintTextPropertyName,
                    HtmlTagAttributes = property.HtmlTagAttributes,
                    CustomValidationErrors = property.CustomValidationErrors,
                    IsSortable = property.IsSortable,
                    ParentProperty = property.ParentProperty,
                    ControlType = property.ControlType,
                    DataTypeValidator = property.DataTypeValidator,
                    NaturalKeySequence = property.NaturalKeySequence,
                    IsTranslatable = propertyConfiguration?.IsTranslatable ?? property.IsTranslatable,
                    IsRequired = propertyConfiguration?.IsRequired ?? property.IsRequired,
                    IsAlignLeft = property.IsAlignLeft,
                    ToolTipAfterLabel = property.ToolTipAfterLabel,
                    CanBeDisplayedInGrid = property.CanBeDisplayedInGrid,
                    SyncToPim = property.SyncToPim,
                    IsPii = property.IsPii,
                    HideFromImportExport = property.HideFromImportExport,
                    HtmlBodyOnly = property.HtmlBodyOnly,
                    EntityPluralizedName = property.EntityPluralizedName
                });
            }

            // Without a user name personal data stays visible; with one, the admin context
            // decides.
            var canUserSeePiiData = userName.IsBlank() || AdminContext.Current.CanUserSeePiiData(userName);
            // The permission provider sets the rights on the DTO and its properties in place
            // before the DTO is returned.
            this.entityPermissionProvider.ResolvePermissions(dto, definition, configuration, roles, canUserSeePiiData);
            return dto;
        }
    }
}
