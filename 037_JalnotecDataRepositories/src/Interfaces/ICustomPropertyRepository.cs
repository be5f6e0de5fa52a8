/*
 * CustomProperty repository contract that fetches properties for a set of parent Guids.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICustomPropertyRepository : IRepository<CustomProperty>
    {
        /// <summary>
        /// nameList defaults to null, so callers may pass only the parent id list.
        /// </summary>
        IEnumerable<CustomProperty> GetByParentIdsAndNames(IEnumerable<Guid> idList, IEnumerable<string> nameList = null);
    }
}
