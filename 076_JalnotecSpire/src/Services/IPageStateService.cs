/*
 * Declares page state upkeep: a full redo across the unit of work, and an update for one page.
 */
namespace Jalnotec.Spire.Services
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Spire.Models;

    public interface IPageStateService : IDependency
    {
        void RedoPageState(IUnitOfWork unitOfWork);

        /// <summary>
        /// Publish contexts and publish info default to null, so callers may leave them out.
        /// </summary>
        void Update(IUnitOfWork unitOfWork, Guid pageId, ICollection<ContentContextModel> publishContexts = null, PublishPageModel publishInfo = null);
    }
}
