/*
 * Serves the OData endpoints for bill-to address field records, letting clients read them, attach
 * and detach custom properties, and patch a limited set of their settings. The create, put and
 * delete hooks all throw 403, so patching is the only edit path these overrides leave open. Read
 * and link actions first check view or edit rights on the CustomProperties property definition,
 * then query through the repository and save through the shared unit of work. Each patch passes
 * the system-field guard, then the max-length validation, and only then reaches the base hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Admin.Controllers.OData
{
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.ODataExtensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("billtoaddressfields")]
    [AdminApiAuthorization(typeof(BillToAddressField))]
    public class BillToAddressFieldsController : ODataBaseController<BillToAddressField>
    {
        public BillToAddressFieldsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Binds the ids from repeated query-string values, for example ?ids=a&amp;ids=b, and
        /// passes them to the inherited Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids) => this.Delete(ids);

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Rights are checked on the CustomProperties property itself, not on the field entity,
            // so a user who may see fields can still get 403 here.
            if (!this.GetPropertyDefinition(nameof(BillToAddressField), nameof(BillToAddressField.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // An unknown key yields an empty collection rather than a not-found result, because
            // the filter matches no row before the flattening.
            IQueryable<CustomProperty> result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        /// <summary>
        /// Returns a single custom property that belongs to one bill to address field.
        /// </summary>
        /// <param name="key">The unique key of the entity.</param>
        /// <param name="custompropertyKey">The primary key of the custom property.</param>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(BillToAddressField), nameof(BillToAddressField.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // Both keys must match: a custom property that exists but is linked to another field
            // is filtered out, which leaves the single result empty.
            SingleResult<CustomProperty> result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
            return this.Ok(result);
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so Guid.Parse runs each time relatedKeys is enumerated (in
            // PreCreateRef, the lookup query and PostCreateRef), and a malformed string throws
            // FormatException at the first of those.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(new Func<string, Guid>(Guid.Parse));
            // PreCreateRef runs before the navigation property name is checked, so it is also
            // called for requests that end in 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            IQueryable<BillToAddressField> queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (string.Equals(navigationProperty, "customproperties", StringComparison.InvariantCultureIgnoreCase))
            {
                if (!this.GetPropertyDefinition(nameof(BillToAddressField), nameof(BillToAddressField.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                // Loading CustomProperties with the entity lets the Contains test below compare
                // against the field's current links.
                BillToAddressField entity = queryable.Include(x => (ICollection<CustomProperty>)x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }
                // Keys with no matching custom property are skipped without error, and an empty
                // key list adds nothing but still reaches Save and returns 204.
                foreach (CustomProperty customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Skipping properties that are already linked keeps the collection free of
                    // duplicates when the same key is posted twice.
                    if (!entity.CustomProperties.Contains(customProperty))
                    {
                        entity.CustomProperties.Add(customProperty);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            // Only the customproperties branch reaches this point, and PostCreateRef is called
            // only after Save.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(new Func<string, Guid>(Guid.Parse));
            IQueryable<BillToAddressField> queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (string.Equals(navigationProperty, "customproperties", StringComparison.InvariantCultureIgnoreCase))
            {
                if (!this.GetPropertyDefinition(nameof(BillToAddressField), nameof(BillToAddressField.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                BillToAddressField billToAddressField = queryable.Include(x => (ICollection<CustomProperty>)x.CustomProperties).SingleOrDefault();
                if (billToAddressField == null)
                {
                    return this.NotFound();
                }
                // ToList copies the matches first, because removing items from the collection
                // while enumerating it would throw; keys that are not linked are ignored.
                foreach (CustomProperty customProperty in billToAddressField.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    billToAddressField.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        protected override void PrePost(BillToAddressField entity)
        {
            // Because this is thrown as an HttpException, the caller gets the 403 status and this
            // message.
            throw new HttpException((int)HttpStatusCode.Forbidden, "You cannot create new Bill To Address Fields.");
        }

        protected override void PrePatch(Delta<BillToAddressField> delta, BillToAddressField entity)
        {
            // Order matters here: the 403 system-field checks run before the 400 length check, and
            // base.PrePatch runs only when both return without throwing.
            this.PreventModificationsToSystemField(delta, entity);
            this.ValidateAddressField(delta, entity);
            base.PrePatch(delta, entity);
        }

        private void PreventModificationsToSystemField(Delta<BillToAddressField> delta, BillToAddressField entity)
        {
            // Only system fields lock IsRequired and IsVisible; a non-system field may change
            // both.
            if (entity.IsSystemField)
            {
                if (delta.PropertyChanged(nameof(BillToAddressField.IsRequired)))
                {
                    throw new HttpException((int)HttpStatusCode.Forbidden, "This field is required for the system to function. You cannot make it optional.");
                }
                if (delta.PropertyChanged(nameof(BillToAddressField.IsVisible)))
                {
                    throw new HttpException((int)HttpStatusCode.Forbidden, "This field is required for the system to function. You cannot make it invisible.");
                }
            }
            // This check sits outside the IsSystemField block, so FieldName is locked on every
            // field, system or not.
            if (delta.PropertyChanged(nameof(BillToAddressField.FieldName)))
            {
                throw new HttpException((int)HttpStatusCode.Forbidden, "The \"FieldName\" property is required for the system to function. You cannot modify it.");
            }
        }

        private void ValidateAddressField(Delta<BillToAddressField> delta, BillToAddressField entity)
        {
            // All three conditions must hold. For example, a field with IsMaxFieldLengthRequired
            // set, patched with MaxFieldLength null, gets 400; the same patch on a field without
            // the flag, or a patch that leaves MaxFieldLength out, passes. GetInstance gives the
            // delta's instance, which holds the values sent in the patch.
            if (entity.IsMaxFieldLengthRequired && delta.PropertyChanged(nameof(BillToAddressField.MaxFieldLength)) && !delta.GetInstance().MaxFieldLength.HasValue)
            {
                throw new HttpException((int)HttpStatusCode.BadRequest, "The MaxFieldLength value is required for this field and must be a valid number.");
            }
        }

        protected override void PrePut(Delta<BillToAddressField> delta, BillToAddressField entity)
        {
            // Full replacement is refused outright, so partial updates through PrePatch are the
            // only way to change a field here.
            throw new HttpException((int)HttpStatusCode.Forbidden, "You cannot modify Bill To Address Fields.");
        }

        protected override void PreDelete(BillToAddressField entity)
        {
            throw new HttpException((int)HttpStatusCode.Forbidden, "You cannot delete Bill To Address Fields.");
        }
    }
}
