/*
 * Adds content item field queries for a page of int content keys and for fields newer than per-key
 * timestamps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IContentItemFieldRepository : IRepository<ContentItemField>
    {
        /// <summary>
        /// Takes an existing queryable, so the caller's filters are applied before the content-key
        /// restriction.
        /// </summary>
        IList<ContentItemField> GetPagedContentItemFields(IQueryable<ContentItemField> queryable, IList<int> contentKeys);

        /// <summary>
        /// Each pair holds a content key and a timestamp. publishOn is optional and defaults to
        /// null.
        /// </summary>
        IEnumerable<ContentItemField> GetContentItemFieldsIfNewer(IEnumerable<KeyValuePair<int, DateTimeOffset>> contentKeys, DateTimeOffset? publishOn = null);
    }
}
