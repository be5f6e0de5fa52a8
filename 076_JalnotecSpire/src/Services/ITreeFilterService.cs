/*
 * Declares filtering of a website's pages by a list of tree filters, returning either PageState
 * entities or PageStateModel objects for the tree.
 */
namespace Jalnotec.Spire.Services
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    public interface ITreeFilterService : IDependency
    {
        IEnumerable<PageState> FilterContent(IUnitOfWork unitOfWork, Guid websiteId, IList<TreeFilterModel> filterTerms);

        IEnumerable<PageStateModel> FilterContentForTree(IUnitOfWork unitOfWork, Guid websiteId, IList<TreeFilterModel> filterTerms);
    }
}
