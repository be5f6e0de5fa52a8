using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.WebFramework.Content.Repositories
{
    /// <summary>
    /// Content item field storage with key-restricted paging.
    /// </summary>
    public interface IContentItemFieldRepository : IRepository<ContentItemField>
    {
        /// <summary>
        /// If a list of Id's already exists, this function grabs all the pages ContentItemFields that exist in the specified list of Id's.
        /// </summary>
        /// <param name="queryable"></param>
        /// <param name="contentKeys"></param>
        /// <returns></returns>
        IList<ContentItemField> GetPagedContentItemFields(IQueryable<ContentItemField> queryable, IList<int> contentKeys);
    }

}
