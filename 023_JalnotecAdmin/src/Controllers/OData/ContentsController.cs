/*
 * OData admin endpoints for Content entities, adding custom-property reads, links and unlinks, and
 * role checks on create, delete and publish. Reads and link changes first check the
 * "CustomProperties" property definition, answering 403 when it denies view or edit. Link changes
 * load the content together with its CustomProperties, change that collection and then call
 * UnitOfWork.Save. The overridden PrePost, PreDelete and PrePatch hooks test AdminContext.Current
 * roles and throw a 403 HttpException before the base hook runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Web;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Extensions;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    /// <summary>
    /// Routes are relative to the "contents" prefix, and the authorization attribute is keyed to
    /// the Content type.
    /// </summary>
    [ODataRoutePrefix("contents")]
    [AdminApiAuthorization(typeof(Content))]
    public class ContentsController : ODataBaseController<Content>
    {
        public ContentsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // The whole id array is handed to the base Delete, so the PreDelete override below is
            // where the delete role check runs.
            return Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("Content", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Returns a query, not a list, so the query attribute can apply OData options. An
            // unknown key yields an empty set, not 404.
            var properties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return Ok(properties);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("Content", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown content key or property id gives an empty SingleResult; the filter on
            // both ids is kept inside the query.
            return Ok(
                SingleResult.Create(
                    Repository.GetTable().Where(o => o.Id == key)
                        .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is lazy: a string that is not a GUID makes Guid.Parse throw only when
            // relatedKeys is first enumerated, and each later enumeration parses again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // This hook runs before the navigation-property and permission checks, so it is called
            // even for requests later answered 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var entityExpression = Repository.GetTable().Where(x => x.Id.Equals(key));

            // The match ignores case, so "CustomProperties" and "customproperties" both take this
            // branch.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("Content", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the current links so that the Contains check below can see
                // existing members.
                var entity = entityExpression.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return NotFound();
                }

                // Keys with no matching CustomProperty are skipped without error.
                var relatedEntities = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var relatedEntity in relatedEntities)
                {
                    // Adding a property that is already linked is skipped, so posting the same
                    // keys twice leaves one link each.
                    if (!entity.CustomProperties.Contains(relatedEntity))
                    {
                        entity.CustomProperties.Add(relatedEntity);
                    }
                }
            }
            else
            {
                // Returns before Save and PostCreateRef, so nothing is persisted for other
                // navigation properties.
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save runs only on the custom-properties branch; the early returns above skip it.
            UnitOfWork.Save();

            // Called only after a successful save.
            PostCreateRef(key, navigationProperty, relatedKeys);

            // Success carries no body.
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Removes links between a content item and custom properties, mirroring CreateRef but with
        /// no pre or post hooks.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var entityExpression = Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("Content", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = entityExpression.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return NotFound();
                }

                // ToList copies the matches first because removing items from the collection while
                // enumerating it would throw. Keys not currently linked are ignored.
                var relatedEntities = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var relatedEntity in relatedEntities)
                {
                    entity.CustomProperties.Remove(relatedEntity);
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// A 403 is thrown before base.PrePost, so a caller without a create role never reaches the
        /// base logic.
        /// </summary>
        protected override void PrePost(Content entity)
        {
            if (!CanCreateContent())
            {
                PreventContentModification("create");
            }

            base.PrePost(entity);
        }

        protected override void PreDelete(Content entity)
        {
            // Runs for each entity being deleted, so one forbidden item aborts the request.
            if (!CanDeleteContent())
            {
                PreventContentModification("delete");
            }

            base.PreDelete(entity);
        }

        protected override void PrePatch(Delta<Content> delta, Content entity)
        {
            // Ordinary edits need no extra role; only patches that count as publishing require
            // one.
            if (ContentIsBeingPublished(delta) && !CanPublishContent())
            {
                PreventContentModification("publish");
            }

            base.PrePatch(delta, entity);
        }

        /// <summary>
        /// The create roles include BRARETIA_ContentEditor, while delete and publish use
        /// BRARETIA_ContentApprover instead. The lists differ only in that last role.
        /// </summary>
        private bool CanCreateContent()
        {
            return AdminContext.Current.IsUserInRole("BRARETIA_System") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_Implementer") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_Admin") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_FrontEndDev") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_ContentAdmin") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_ContentEditor");
        }

        /// <summary>
        /// Grants the same roles as CanPublishContent.
        /// </summary>
        private bool CanDeleteContent()
        {
            return AdminContext.Current.IsUserInRole("BRARETIA_System") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_Implementer") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_Admin") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_FrontEndDev") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_ContentAdmin") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_ContentApprover");
        }

        private bool CanPublishContent()
        {
            return AdminContext.Current.IsUserInRole("BRARETIA_System") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_Implementer") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_Admin") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_FrontEndDev") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_ContentAdmin") ||
                   AdminContext.Current.IsUserInRole("BRARETIA_ContentApprover");
        }

        /// <summary>
        /// Publishing means that at least one of approver, approval date or production publish date
        /// is in the patch with a non-null value. For example {PublishToProductionOn: a date} is
        /// publishing, but {ApprovedOn: null} is not, so clearing these fields needs no publish
        /// role.
        /// </summary>
        private bool ContentIsBeingPublished(Delta<Content> delta)
        {
            // GetInstance exposes the patched values so the helpers can check HasValue.
            var changedContent = delta.GetInstance();

            return ContentChangesIncludeApprovalUser(delta, changedContent) ||
                   ContentChangesIncludeApprovalDate(delta, changedContent) ||
                   ContentChangesIncludePublishDate(delta, changedContent);
        }

        private bool ContentChangesIncludeApprovalUser(Delta<Content> delta, Content changedContent)
        {
            // Both parts are needed: PropertyChanged only says the field was sent, and HasValue
            // rejects a sent null.
            return delta.PropertyChanged(nameof(Data.Entities.Content.ApprovedByAdminUserProfileId)) && changedContent.ApprovedByAdminUserProfileId.HasValue;
        }

        private bool ContentChangesIncludeApprovalDate(Delta<Content> delta, Content changedContent)
        {
            return delta.PropertyChanged(nameof(Data.Entities.Content.ApprovedOn)) && changedContent.ApprovedOn.HasValue;
        }

        private bool ContentChangesIncludePublishDate(Delta<Content> delta, Content changedContent)
        {
            return delta.PropertyChanged(nameof(Data.Entities.Content.PublishToProductionOn)) && changedContent.PublishToProductionOn.HasValue;
        }

        /// <summary>
        /// Never returns normally; every call throws, which is what stops the calling hook.
        /// </summary>
        private void PreventContentModification(string operation)
        {
            // The operation word is placed in the message, for example "delete" gives "You do not
            // have permission to delete content revisions."
            throw new HttpException(403, "You do not have permission to " + operation + " content revisions. Please talk to an admin user to resolve this.");
        }
    }
}
