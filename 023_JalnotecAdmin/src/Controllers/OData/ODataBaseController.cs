/*
 * Generic OData CRUD controller for entity type T, built on one unit of work taken in the
 * constructor and closed on dispose. The constructor turns off lazy loading and proxy creation and
 * sets a long command timeout before it fetches the repository. Reads return no-tracking queries
 * shaped by SecureEnableQuery. Writes load the tracked entity, call an overridable Pre hook, apply
 * the change and save, and call the matching Post hook only if the save succeeded. Database
 * refusals on save become 400 through SaveRefused, and batch delete reports per-id failures as
 * 409.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Dtos;
using Jalnotec.Admin.Exceptions;
using Jalnotec.Admin.Extensions;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Security;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Interfaces;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Common;

namespace Jalnotec.Admin.Controllers.OData
{
    [HttpErrorResponseLogging]
    [HttpResponseExceptionLoggingFilter]
    public abstract class ODataBaseController<T> : ODataController
        where T : EntityBase, new()
    {
        /// <summary>
        /// Lazy, so entity definitions are resolved only when SetDefaultValues or
        /// GetPropertyDefinition first reads Value.
        /// </summary>
        protected readonly Lazy<IEntityDefinitionProvider> EntityDefinitionProvider;
        protected readonly IRepository<T> Repository;
        protected readonly IUnitOfWork UnitOfWork;

        protected ODataBaseController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();

            var existingConfiguration = this.UnitOfWork.DataProvider.GetConfiguration();

            // Copies the existing configuration and overrides three settings. CommandTimeout is in
            // seconds: ten minutes gives 600.0, which is cast to int? as 600.
            var configuration = new DataProviderConfiguration(existingConfiguration)
            {
                LazyLoadingEnabled = false,
                ProxyCreationEnabled = false,
                CommandTimeout = (int?)TimeSpan.FromMinutes(10).TotalSeconds
            };
            this.UnitOfWork.DataProvider.SetConfiguration(configuration);

            this.Repository = this.UnitOfWork.GetRepository<T>();
            this.EntityDefinitionProvider = entityDefinitionProvider;
        }

        [HttpGet]
        [Route("default")]
        public virtual IHttpActionResult Default()
        {
            // Every property with a configured default is filled, not only non-editable ones, and
            // nothing is saved.
            var entity = new T();

            this.SetDefaultValues(entity);

            return this.Ok(entity);
        }

        [SecureEnableQuery(MaxExpansionDepth = 4, MaxNodeCount = 1000, MaxAnyAllExpressionDepth = 2)]
        public virtual IHttpActionResult Get()
        {
            return this.Ok(this.Repository.GetTableAsNoTracking());
        }

        [SecureEnableQuery(MaxExpansionDepth = 4)]
        public virtual IHttpActionResult Get([FromODataUri] Guid key)
        {
            // An empty key answers 200 with no body and runs no query.
            if (key == Guid.Empty)
            {
                return this.Ok();
            }

            // Wrapping the filtered query in SingleResult keeps it a query, so query options such
            // as $expand still apply to the single row.
            return this.Ok(SingleResult.Create(this.Repository.GetTableAsNoTracking().Where(p => p.Id == key)));
        }

        [HttpPost]
        public virtual IHttpActionResult Post([FromBody] T entity)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // With true, only hidden or view-only properties get defaults. Values the body sent
            // for those properties are overwritten wherever a default is configured, and editable
            // values are kept.
            this.SetDefaultValues(entity, true);

            this.PrePost(entity);

            this.Repository.Insert(entity);

            try
            {
                this.UnitOfWork.Save();
            }
            catch (DbUpdateException exception)
            {
                return this.SaveRefused(exception);
            }

            // Reached only after a successful save; a refused save returns earlier.
            this.PostPost(entity);

            return this.Created(entity);
        }

        [AcceptVerbs("PATCH", "MERGE")]
        public virtual IHttpActionResult Patch([FromODataUri] Guid key, Delta<T> delta)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            var entity = this.Repository.Get(key);
            if (entity == null)
            {
                return this.NotFound();
            }

            this.PrePatch(delta, entity);

            // Delta.Patch copies only the properties the request set.
            delta.Patch(entity);

            try
            {
                this.UnitOfWork.Save();
            }
            catch (DbUpdateConcurrencyException)
            {
                if (!this.EntityExists(key))
                {
                    return this.NotFound();
                }

                throw;
            }
            catch (DbUpdateException exception)
            {
                return this.SaveRefused(exception);
            }

            this.PostPatch(delta, entity);

            return this.Updated(entity);
        }

        [HttpPut]
        public virtual IHttpActionResult Put([FromODataUri] Guid key, Delta<T> delta)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            var entity = this.Repository.Get(key);
            if (entity == null)
            {
                return this.NotFound();
            }

            this.PrePut(delta, entity);

            // Unlike Patch, Delta.Put also resets properties the request did not send to their
            // default values.
            delta.Put(entity);

            try
            {
                this.UnitOfWork.Save();
            }
            catch (DbUpdateConcurrencyException)
            {
                if (!this.EntityExists(key))
                {
                    return this.NotFound();
                }

                throw;
            }
            catch (DbUpdateException exception)
            {
                return this.SaveRefused(exception);
            }

            this.PostPut(delta, entity);

            return this.Updated(entity);
        }

        [HttpDelete]
        public virtual IHttpActionResult Delete([FromODataUri] Guid key)
        {
            var entity = this.Repository.Get(key);
            if (entity == null)
            {
                return this.NotFound();
            }

            this.PreDelete(entity);

            // PerformDelete also queues removal of the entity's custom properties, and the one
            // Save below commits both.
            this.PerformDelete(entity);

            try
            {
                this.UnitOfWork.Save();
            }
            catch (DbUpdateException exception)
            {
                return this.SaveRefused(exception);
            }

            this.PostDelete(entity);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        [HttpDelete]
        public virtual IHttpActionResult Delete(Guid[] ids)
        {
            // Check to see if all ids to delete were found.
            var foundEntities = this.Repository.GetTableAsNoTracking().Count(o => ids.Contains(o.Id));
            // Duplicate ids fail this check: [a, a] finds one row, so 1 != 2 and nothing is
            // deleted. An empty array passes and returns 204.
            if (foundEntities != ids.Count())
            {
                return this.NotFound();
            }

            var exceptions = new List<EntityExceptionDto>();
            foreach (var id in ids)
            {
                try
                {
                    var entity = this.Repository.Get(id);
                    this.PreDelete(entity);

                    this.PerformDelete(entity);

                    this.UnitOfWork.Save();

                    // Runs right after this id's save, so if it throws, the id is reported as
                    // failed although its row is already deleted.
                    this.PostDelete(entity);
                }
                catch (CustomDeleteFailureException ex)
                {
                    exceptions.Add(new EntityExceptionDto 
                    { 
                        Id = id, 
                        FailureMessage = ex.Message,
                        FriendlyFailureMessage = ex.Message
                    });

                    this.UnitOfWork.Clear(true);
                }
                catch (Exception ex)
                {
                    // When the inner exception's own inner exception is a SqlException, the
                    // database's message is reported instead of the outer wrapper's.
                    if (ex.InnerException?.InnerException is SqlException)
                    {
                        exceptions.Add(new EntityExceptionDto
                        {
                            Id = id,
                            FailureMessage = ex.InnerException?.InnerException.Message,
                        });
                    }
                    else
                    {
                        exceptions.Add(new EntityExceptionDto
                        {
                            Id = id,
                            FailureMessage = ex.Message,
                        });
                    }

                    // Drops the failed id's pending changes before the next id is tried.
                    this.UnitOfWork.Clear(true);
                }
            }

            if (exceptions.Any())
            {
                return this.Content(System.Net.HttpStatusCode.Conflict, exceptions);
            }

            return this.StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Closes the unit of work taken in the constructor, after the base dispose has run.
            this.UnitOfWork.Close();
        }

        protected virtual void SetDefaultValues(T entity, bool onlyForNonEditableProperties = false)
        {
            // The user name here comes from the HTTP context identity, while GetPropertyDefinition
            // uses AdminContext's profile.
            var userName = HttpContextProvider.Current.HttpContext.User.Identity.Name.RemovePrefix();
            var props = this.EntityDefinitionProvider.Value.GetByName(typeof(T).Name, userName).Properties;

            if (onlyForNonEditableProperties)
            {
                // && binds tighter than ||, so a property is kept when it is hidden, or viewable
                // but not editable. Example: CanView true and CanEdit false is kept; CanView true,
                // CanEdit true and not hidden is dropped.
                props = props.Where(p => p.IsHidden || p.CanView && !p.CanEdit).ToList();
            }

            foreach (var property in props)
            {
                // Names match case-insensitively. GetSetMethod returns only a public setter, so
                // properties without one are skipped.
                PropertyInfo entityProperty = entity.GetType().GetProperties().FirstOrDefault(p => p.Name.EqualsIgnoreCase(property.Name));
                if (entityProperty?.GetSetMethod() == null)
                {
                    continue;
                }

                // DefaultValue is found by reflection on the validator's runtime type, so any
                // validator exposing that property works and others are skipped.
                var defaultProperty = property.DataTypeValidator?.GetType().GetProperty("DefaultValue");
                if (defaultProperty == null)
                {
                    continue;
                }

                var defaultValue = defaultProperty.GetValue(property.DataTypeValidator);
                if (defaultValue == null)
                {
                    continue;
                }

                // A default whose type does not fit the property makes SetValue throw.
                entityProperty.SetValue(entity, defaultValue);
            }
        }

        protected virtual void PrePost(T entity)
        {
        }

        protected virtual void PostPost(T entity)
        {
        }

        protected virtual void PrePatch(Delta<T> delta, T entity)
        {
        }

        protected virtual void PostPatch(Delta<T> delta, T entity)
        {
        }

        protected virtual void PrePut(Delta<T> delta, T entity)
        {
        }

        protected virtual void PostPut(Delta<T> delta, T entity)
        {
        }

        protected virtual void PreDelete(T entity)
        {
        }

        protected virtual void PostDelete(T entity)
        {
        }

        protected virtual void PreCreateRef(Guid key, string navigationProperty, IEnumerable<Guid> relatedKeys)
        {
        }

        protected virtual void PostCreateRef(Guid key, string navigationProperty, IEnumerable<Guid> relatedKeys)
        {
        }

        protected virtual void PerformDelete(T entity)
        {
            this.Repository.Delete(entity);

            // Both deletions are only queued here; the caller's Save commits them together.
            this.DeleteCustomProperties(entity.Id);
        }

        /// <summary>
        /// A save that the database refuses (a foreign key naming no row or a row still named, a duplicate,
        /// a missing value) answers as a bad body does: 400 with the database's message. The refused change is dropped.
        /// </summary>
        protected IHttpActionResult SaveRefused(DbUpdateException exception)
        {
            this.UnitOfWork.Clear(true);
            // GetBaseException walks to the innermost exception, which carries the database's own
            // message.
            this.ModelState.AddModelError(typeof(T).Name, exception.GetBaseException().Message);
            return this.BadRequest(this.ModelState);
        }

        protected virtual bool EntityExists(Guid key)
        {
            // Runs a fresh query, so it reflects the database rather than any entity already
            // loaded.
            return this.Repository.GetTableAsNoTracking().Any(p => p.Id == key);
        }

        protected PropertyDefinitionDto GetPropertyDefinition(string entityName, string propertyName)
        {
            // Single throws when no property matches the name case-insensitively, and also when
            // more than one does.
            var property = this.EntityDefinitionProvider.Value
                .GetByName(entityName, AdminContext.Current.UserProfile.UserName)
                .Properties
                .Single(o => o.Name.EqualsIgnoreCase(propertyName));
            return property;
        }

        protected void DeleteCustomProperties(Guid key)
        {
            var customPropertyRepository = this.UnitOfWork.GetRepository<CustomProperty>();

            // Every custom property whose ParentId equals the key is queued for deletion; saving
            // is left to the caller.
            foreach (var customProperty in customPropertyRepository.GetTable().Where(cp => cp.ParentId == key))
            {
                customPropertyRepository.Delete(customProperty);
            }
        }

        protected string GetQuery()
        {
            // Uri.Query includes the leading '?', and is empty when the request has no query
            // string.
            return this.Request.RequestUri.Query;
        }
    }
}
