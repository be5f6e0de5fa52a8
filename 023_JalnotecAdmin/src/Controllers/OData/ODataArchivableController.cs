/*
 * Adds archiving to the generic OData controller for entities that can be archived. Listing can be
 * filtered by archive state, and archiving calls the entity's own Archive method instead of
 * deleting it. Both archive actions load the entity, run the overridable PreArchive hook, then
 * PerformArchive, then save, so subclasses change behaviour by overriding those two hooks. The
 * single-key action lets save errors propagate. The batch action saves each id on its own and
 * gathers failures into a 409 response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.Dtos;
using Jalnotec.Admin.Exceptions;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Interfaces;
using Microsoft.AspNet.OData;

namespace Jalnotec.Admin.Controllers.OData
{
    public abstract class ODataArchivableController<T> : ODataBaseController<T> where T : EntityBase, IArchivable<T>, new()
    {
        protected ODataArchivableController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<Core.ApplicationDictionary.IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [SecureEnableQuery(MaxExpansionDepth = 4, MaxNodeCount = 1000, MaxAnyAllExpressionDepth = 2)]
        public virtual IQueryable<T> Get(ArchiveFilter archiveFilter)
        {
            // GetTable is used here, not the no-tracking query the base Get returns, so the rows
            // come back tracked.
            var results = this.UnitOfWork.GetRepository<T>().GetTable();
            if (archiveFilter == ArchiveFilter.All)
            {
                return results;
            }

            // Passes true only for ArchiveFilter.Archived; every other value except All passes
            // false.
            return results.Archived(archiveFilter == ArchiveFilter.Archived);
        }

        public virtual IHttpActionResult Archive([FromODataUri] Guid key, ODataActionParameters parameters)
        {
            var entity = this.UnitOfWork.GetRepository<T>().Get(key);
            if (entity == null)
            {
                return this.NotFound();
            }

            this.PreArchive(entity);

            this.PerformArchive(entity);

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public virtual IHttpActionResult Archive([FromUri] Guid[] ids, ODataActionParameters parameters)
        {
            // Check to see if all ids to archive were found.
            var foundEntities = this.Repository.GetTableAsNoTracking().Count(o => ids.Contains(o.Id));
            // Duplicate ids fail this check: [a, a] matches one row, so 1 != 2 and the whole
            // request is 404 before anything is archived. An empty array gives 0 == 0 and ends in
            // 204.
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
                    this.PreArchive(entity);
                    this.PerformArchive(entity);
                    // Saving once per id means ids already handled stay archived even when a later
                    // one fails.
                    this.UnitOfWork.Save();
                }
                catch (CustomDeleteFailureException ex)
                {
                    exceptions.Add(new EntityExceptionDto
                    {
                        Id = id,
                        FailureMessage = ex.Message,
                        FriendlyFailureMessage = ex.Message
                    });

                    // Drops the failed entity's pending change so the next id's Save does not
                    // carry it again.
                    this.UnitOfWork.Clear(true);
                }
                catch (Exception ex)
                {
                    // Other exceptions report only the raw message, with no
                    // FriendlyFailureMessage.
                    exceptions.Add(new EntityExceptionDto
                    {
                        Id = id,
                        FailureMessage = ex.Message
                    });

                    this.UnitOfWork.Clear(true);
                }
            }

            if (exceptions.Any())
            {
                return this.Content(System.Net.HttpStatusCode.Conflict, exceptions);
            }

            return this.StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        protected virtual void PerformArchive(T entity)
        {
            entity.Archive();
        }

        protected virtual void PreArchive(T entity)
        {
        }
    }
}
