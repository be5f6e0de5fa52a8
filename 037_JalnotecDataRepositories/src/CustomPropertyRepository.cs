/*
 * Loads custom properties for a set of parent ids, optionally narrowed by names, through one
 * stored procedure, and returns them as an array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class CustomPropertyRepository : Repository<CustomProperty>, ICustomPropertyRepository
    {
        public IEnumerable<CustomProperty> GetByParentIdsAndNames(IEnumerable<Guid> idList, IEnumerable<string> nameList = null)
        {
            IEnumerable<CustomProperty> customProperties = Enumerable.Empty<CustomProperty>();

            // A null name list becomes an empty list, so the name parameter is always built.
            nameList = nameList ?? new List<string>();

            // The callback replaces the empty default with the rows it copies. If the callback
            // never runs, an empty sequence is returned.
            this.DataProvider.SqlExecuteStoredProcedure("GetCustomProperties", reader => customProperties = this.DataProvider.CopyFromDbDataReader<CustomProperty>(reader).ToArray(), new Collection<IDbDataParameter>
            {
                this.GetIdListParameter(idList),
                this.GetNameListParameter(nameList)
            }, 90);

            return customProperties;
        }
    }
}
