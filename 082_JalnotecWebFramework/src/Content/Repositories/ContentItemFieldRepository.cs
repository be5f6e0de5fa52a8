/*
 * Adds to the content item field repository a lookup of fields by many content keys, split into
 * batches of 2000 keys per query.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using JalnoTec.Model.Services.Repositories;

namespace Jalnotec.WebFramework.Content.Repositories
{
    public class ContentItemFieldRepository : Repository<ContentItemField>, IContentItemFieldRepository
	{
	    public ContentItemFieldRepository(IDataProvider dataProvider) : base(dataProvider)
	    {
	    }

        public IList<ContentItemField> GetPagedContentItemFields(IQueryable<ContentItemField> queryable, IList<int> contentKeys)
        {
            var result = new List<ContentItemField>();
            // For 4500 keys this gives Ceiling(2.25) = 3 pages of 2000, 2000 and 500 keys; an
            // empty list gives zero pages and an empty result.
            var pages = Math.Ceiling(((decimal)contentKeys.Count / 2000));

            for (var page = 0; page < pages; page++)
            {
                var stepContentKeys = contentKeys.Skip(2000 * (page)).Take(2000).ToList();

                // Each batch runs as its own Contains query, and the results are appended in batch
                // order.
                result.AddRange(queryable.Where(o => stepContentKeys.Contains(o.ContentKey)).ToList());
            }

            return result;
        }
	}
}
