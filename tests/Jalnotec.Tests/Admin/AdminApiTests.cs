/*
 * Tests the admin API's rules without a server: the EDM model's sets and actions, the
 * authorization attribute's refusal and its verb-to-right check, and how EntityDefinitionGenerator
 * reads an entity class. It also covers how EntityPermissionProvider combines an entity
 * configuration's flags with per-role rows and PII visibility. Resolve builds the definition's DTO
 * the same way for each permission test and lets the provider fill its rights. The last test
 * writes action configuration rows to the test database under a unique form name and reads them
 * back through AdminActionDtoFactory.
 */
namespace Jalnotec.Tests.Admin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Controllers;

    using Jalnotec.Admin;
    using Jalnotec.Admin.AdminActions;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers;
    using Jalnotec.Admin.Providers;
    using Jalnotec.Admin.Services;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;

    using Microsoft.OData.Edm;

    using Moq;

    using Xunit;

    /// <summary>
    /// The admin OData API: its model, the refusal of a request without an administrator, and the
    /// rights an administrator's roles give over an entity.
    /// </summary>
    public class AdminApiTests
    {
        /// <summary>
        /// Copies the definition's name and type, and each property's type, name and PII flag, into
        /// a new DTO. ResolvePermissions then sets the entity's and properties' rights on that DTO
        /// in place.
        /// </summary>
        private static EntityDefinitionDto Resolve(EntityDefinition definition, EntityConfiguration configuration, IList<string> roles, bool canSeePii)
        {
            var dto = new EntityDefinitionDto(definition.EntityType) { Name = definition.Name };
            foreach (var property in definition.Properties)
            {
                dto.Properties.Add(new PropertyDefinitionDto(property.PropertyType) { Name = property.Name, IsPii = property.IsPii });
            }

            new EntityPermissionProvider().ResolvePermissions(dto, definition, configuration, roles, canSeePii);
            return dto;
        }

        [Fact]
        public void EdmModel_HoldsTheAdminEntitySetsWithTheirBoundOperations()
        {
            var model = ODataEdmModelProvider.EdmModel;

            var sets = model.EntityContainer.EntitySets().Select(o => o.Name).ToList();
            // Assert.Subset checks that every listed name is among the model's sets; the model may
            // hold more.
            Assert.Subset(new HashSet<string>(sets), new HashSet<string> { "Websites", "Products", "Categories", "Customers", "UserProfiles", "CustomerOrders", "Contents", "ContentItems", "SystemSettings" });
            // At least one action named "archive" must be bound.
            Assert.Contains(model.SchemaElements.OfType<IEdmAction>(), o => o.Name == "archive" && o.IsBound);
        }

        [Fact]
        public void AdminApiAuthorization_RequestWithoutAnAdministrator_IsRefusedWith401()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v1/admin/websites");
            request.SetConfiguration(new HttpConfiguration());
            var context = new HttpActionContext { ControllerContext = new HttpControllerContext { Request = request } };
            // Current is static, so it is set back to null in the finally, before the assert,
            // keeping this context out of later tests.
            AdminContext.Current = new AdminContextFromRequest();
            try
            {
                new AdminApiAuthorizationAttribute(typeof(Website)).OnAuthorization(context);
            }
            finally
            {
                AdminContext.Current = null;
            }

            // The null-conditional turns a missing response into a failed comparison rather than a
            // NullReferenceException.
            Assert.Equal(HttpStatusCode.Unauthorized, context.Response?.StatusCode);
        }

        [Fact]
        public void EntityDefinition_FromTheEntityClass_KeysAndAuditFieldsAreViewOnly()
        {
            var definition = new EntityDefinitionGenerator(null).Execute(typeof(Category));

            Assert.Equal("Categories", definition.PluralizedName);
            Assert.True(definition.IsArchivable);
            // Keys and audit fields such as CreatedOn come out read-only, while an ordinary field
            // like Name stays editable.
            Assert.False(definition.Properties.Single(o => o.Name == "Id").CanEdit);
            Assert.False(definition.Properties.Single(o => o.Name == "CreatedOn").CanEdit);
            Assert.True(definition.Properties.Single(o => o.Name == "Name").CanEdit);
            // The Customer's Carriers property is kept out of the grid.
            Assert.False(new EntityDefinitionGenerator(null).Execute(typeof(Customer)).Properties.Single(o => o.Name == "Carriers").CanBeDisplayedInGrid);
        }

        [Fact]
        public void Permissions_ARoleRowOverridesTheConfiguration_AnyGrantingRowWins()
        {
            var definition = new EntityDefinitionGenerator(null).Execute(typeof(Category));
            // The configuration allows delete and refuses create. The cms_editor row refuses
            // delete and edit, and the cms_author row grants edit.
            var configuration = new EntityConfiguration { Name = "Category", CanDelete = true, CanCreate = false };
            configuration.EntityPermissions.Add(new EntityPermission { RoleName = "cms_editor", CanDelete = false, CanEdit = false });
            configuration.EntityPermissions.Add(new EntityPermission { RoleName = "cms_author", CanEdit = true });

            // The role is given as "CMS_Editor", yet the cms_editor row applies, so role names
            // match regardless of case. Its row overrides the configuration's delete, create stays
            // refused, and the Name property loses its edit too.
            var editor = Resolve(definition, configuration, new[] { "CMS_Editor" }, true);
            Assert.True(editor.CanView);
            Assert.False(editor.CanDelete);
            Assert.False(editor.CanCreate);
            Assert.False(editor.CanEdit);
            Assert.False(editor.Properties.Single(o => o.Name == "Name").CanEdit);

            // With both roles, the author's grant of edit wins over the editor's refusal, while
            // delete stays refused.
            var both = Resolve(definition, configuration, new[] { "cms_editor", "cms_author" }, true);
            Assert.True(both.CanEdit);
            Assert.False(both.CanDelete);

            // A role with no row falls back to the configuration, which allows delete.
            var other = Resolve(definition, configuration, new[] { "braretia_admin" }, true);
            Assert.True(other.CanDelete);
        }

        [Fact]
        public void Permissions_PersonalDataIsHiddenFromAUserWhoMayNotSeeIt()
        {
            var definition = new EntityDefinitionGenerator(null).Execute(typeof(UserProfile));
            definition.Properties.Single(o => o.Name == "Email").IsPii = true;

            // No configuration, no roles and canSeePii false: the PII property is hidden and
            // read-only, while FirstName stays visible.
            var dto = Resolve(definition, null, new List<string>(), false);

            var email = dto.Properties.Single(o => o.Name == "Email");
            Assert.True(email.IsHidden);
            Assert.False(email.CanEdit);
            Assert.False(dto.Properties.Single(o => o.Name == "FirstName").IsHidden);
        }

        [Fact]
        public void AdminApiAuthorization_EachVerbNeedsItsRight()
        {
            // View and edit are granted, create and delete refused: GET and PATCH pass, while POST
            // and DELETE do not.
            var dto = new EntityDefinitionDto(typeof(Website).AssemblyQualifiedName) { CanView = true, CanEdit = true, CanCreate = false, CanDelete = false };

            Assert.True(AdminApiAuthorizationAttribute.IsAllowed(dto, HttpMethod.Get));
            Assert.True(AdminApiAuthorizationAttribute.IsAllowed(dto, new HttpMethod("PATCH")));
            Assert.False(AdminApiAuthorizationAttribute.IsAllowed(dto, HttpMethod.Post));
            Assert.False(AdminApiAuthorizationAttribute.IsAllowed(dto, HttpMethod.Delete));
        }

        /// <summary>Each action of a form takes its own configuration's label, tooltip and role permission.</summary>
        [Fact]
        public void AdminActions_EachActionOfAForm_TakesItsOwnConfiguration()
        {
            // A unique form name keeps these rows apart from any left by other runs.
            var formName = "Form" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var repository = unitOfWork.GetRepository<AdminActionConfiguration>();
            repository.Insert(new AdminActionConfiguration { FormName = formName, Name = "Save", Label = "Keep", ToolTip = "Keeps it" });
            var delete = new AdminActionConfiguration { FormName = formName, Name = "Delete", Label = "Remove", ToolTip = "Removes it" };
            // Only Delete gets a role row, refusing it for the editor role.
            delete.ActionPermissions.Add(new AdminActionPermission { AdminActionConfiguration = delete, RoleName = "editor", PermissionType = "Disallowed" });
            repository.Insert(delete);
            unitOfWork.Save();
            // The provider answers no actions of its own. The unit of work factory is the test
            // database's, so the factory reads the rows just saved.
            var factory = new AdminActionDtoFactory(
                Mock.Of<IAdminActionProvider>(o => o.GetActionsForType(It.IsAny<Type>()) == new List<IAdminAction>()),
                Mock.Of<IMasterEditModeService>(),
                TestDatabase.Locator.GetInstance<IUnitOfWorkFactory>());
            var definition = new EntityDefinitionDto(typeof(Website).AssemblyQualifiedName) { CanEdit = true };

            var actions = new[] { "Save", "Delete" }.Select(o => factory.Create(new AdminActionDefinition { Name = o }, definition, formName, new List<string> { "editor" }));

            // Save, with no permission row, comes out Allowed, and Delete, with its editor row,
            // Disallowed; each takes its own row's label and tooltip.
            Assert.Equal(new[] { "Keep Keeps it Allowed", "Remove Removes it Disallowed" }, actions.Select(o => $"{o.Label} {o.ToolTip} {o.PermissionType}"));
        }
    }
}
