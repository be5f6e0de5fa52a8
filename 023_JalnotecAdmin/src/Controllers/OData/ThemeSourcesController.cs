/*
 * Serves the admin OData endpoint for ThemeSource records under the "themesources" prefix, on top
 * of the shared ODataBaseController that supplies the repository, unit of work, property
 * permissions and the base delete. Reads of the Themes and CustomProperties navigation collections
 * check view permission on that property first. Adding or removing links in those collections
 * checks edit permission and saves once at the end. Overridden create, update and delete hooks
 * encrypt the password, stamp check timestamps, and refuse changes to system theme sources.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("themesources")]
    [AdminApiAuthorization(typeof(ThemeSource))]
    public class ThemeSourcesController : ODataBaseController<ThemeSource>
    {
        public ThemeSourcesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetThemes([FromODataUri] Guid key)
        {
            // The permission is checked before any query is built, so a caller without view rights
            // on Themes gets 403 even if the key does not exist.
            if (!this.GetPropertyDefinition("ThemeSource", "Themes").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query filters to the one ThemeSource and flattens its Themes without running it
            // here; an unknown key gives an empty collection rather than 404.
            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Themes);

            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/themes({themeKey})")]
        public IHttpActionResult GetTheme(Guid key, Guid themeKey)
        {
            if (!this.GetPropertyDefinition("ThemeSource", "Themes").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys narrow the query: the parent by key, then its theme by themeKey. If either
            // is missing, the SingleResult is empty.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Themes.Where(p => p.Id == themeKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Uses the same gate as GetThemes, but checks view rights on the CustomProperties
            // property.
            if (!this.GetPropertyDefinition("ThemeSource", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ThemeSource", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Works like GetTheme, but looks up the entry by custompropertyKey inside the parent's
            // CustomProperties.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so a malformed key string only throws Guid.Parse's FormatException
            // when the related query is enumerated. A null body throws here at once.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var collectionWithinEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The navigation name is matched case-insensitively, so "Themes" and "THEMES" both
            // work. Any other name returns 501 before anything is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "themes":
                    if (!this.GetPropertyDefinition("ThemeSource", "Themes").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Expand loads the Themes collection with the parent so that the Contains
                    // checks and Add calls below act on the loaded links. If no ThemeSource has
                    // this key, SingleOrDefault returns null, giving 404.
                    var themeEntity = collectionWithinEntity.Expand(x => x.Themes).SingleOrDefault();
                    if (themeEntity == null)
                    {
                        return this.NotFound();
                    }

                    // Only ids that exist in the Theme table are linked, and unknown ids are
                    // silently ignored. The Contains check skips themes already linked, so posting
                    // the same ids twice leaves one link each.
                    foreach (var relatedEntity in this.UnitOfWork.GetRepository<Theme>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!themeEntity.Themes.Contains(relatedEntity))
                        {
                            themeEntity.Themes.Add(relatedEntity);
                        }
                    }

                    break;

                case "customproperties":
                    if (!this.GetPropertyDefinition("ThemeSource", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Mirrors the themes branch for CustomProperties, with its own edit permission
                    // and its own 404 when the parent is missing.
                    var customPropertyEntity = collectionWithinEntity.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertyEntity == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!customPropertyEntity.CustomProperties.Contains(relatedEntity))
                        {
                            customPropertyEntity.CustomProperties.Add(relatedEntity);
                        }
                    }

                    break;

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Every successful branch breaks to here, so one Save writes all the added links
            // together. Early returns for 403, 404 and 501 save nothing.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var collectionWithinEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "themes":
                    if (!this.GetPropertyDefinition("ThemeSource", "Themes").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var themeEntity = collectionWithinEntity.Expand(x => x.Themes).SingleOrDefault();
                    if (themeEntity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a copy of the matching themes first, because removing from the
                    // collection while enumerating it would throw. Ids that are not currently
                    // linked are ignored.
                    foreach (var relatedEntity in themeEntity.Themes.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        themeEntity.Themes.Remove(relatedEntity);
                    }

                    break;

                case "customproperties":
                    if (!this.GetPropertyDefinition("ThemeSource", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var customPropertyEntity = collectionWithinEntity.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertyEntity == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var relatedEntity in customPropertyEntity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        customPropertyEntity.CustomProperties.Remove(relatedEntity);
                    }

                    break;

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // As in CreateRef, a single Save after the switch writes all the removals together.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        protected override void PrePost(ThemeSource entity)
        {
            // A new source stores its password encrypted. Both timestamps take the current time
            // from DateTimeProvider, and the check status starts as Pass.
            entity.Password = EncryptionHelper.EncryptAes(entity.Password);

            entity.LastUpdatedOn = DateTimeProvider.Current.Now;
            entity.LastCheckedForChangesOn = DateTimeProvider.Current.Now;
            entity.LastCheckedForChangesStatus = ThemeSource.CheckedStatus.Pass.ToString();
            base.PrePost(entity);
        }

        protected override void PrePatch(Delta<ThemeSource> delta, ThemeSource entity)
        {
            // The system check runs before EncryptPassword, so a refused edit throws before the
            // delta is changed.
            this.PreventEntityModification(entity, "edit");

            this.EncryptPassword(delta);

            base.PrePatch(delta, entity);
        }

        protected override void PrePut(Delta<ThemeSource> delta, ThemeSource entity)
        {
            // Full replacement goes through the same system-source guard and password encryption
            // as a partial patch.
            this.PreventEntityModification(entity, "edit");

            this.EncryptPassword(delta);

            base.PrePut(delta, entity);
        }

        protected override void PreDelete(ThemeSource entity)
        {
            // Deleting through this hook is refused for system theme sources.
            this.PreventEntityModification(entity, "delete");

            base.PreDelete(entity);
        }

        private void PreventEntityModification(ThemeSource themeSource, string operation)
        {
            if (themeSource.IsSystemThemeSource)
            {
                // The operation word goes into the 403 message, e.g. "delete" gives "You can't
                // delete System Theme Sources".
                throw new System.Web.HttpException(403, $"You can't {operation} System Theme Sources");
            }
        }

        protected virtual void EncryptPassword(Delta<ThemeSource> delta)
        {
            // Encrypts only when Password is among the changed properties, matched without regard
            // to case. Otherwise the stored ciphertext is left alone instead of being encrypted a
            // second time.
            if (!delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("Password")))
            {
                return;
            }

            // A delta that reports Password as changed but won't give up its value is treated as
            // an error and not skipped.
            if (!delta.TryGetPropertyValue("Password", out var passwordPropertyValue))
            {
                throw new System.MemberAccessException("Unable to get the value for Theme.Password");
            }

            // The plaintext in the delta is replaced with its AES-encrypted form before the base
            // hook applies the change.
            if (!delta.TrySetPropertyValue("Password", EncryptionHelper.EncryptAes(passwordPropertyValue.ToString())))
            {
                throw new System.MemberAccessException("Unable to set the value for Theme.Password");
            }
        }
    }
}
