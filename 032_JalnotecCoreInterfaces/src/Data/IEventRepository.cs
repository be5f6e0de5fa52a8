/*
 * Repository contract for IEventObject types, separate from the IBusinessObject data provider. It
 * supports lookup by Guid, single and bulk insert, single and whole-type delete, and a count
 * query.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Jalnotec.Core.Interfaces.Data
{
    public interface IEventRepository : IDependency, IExtension
    {
        T GetById<T>(Guid id) where T : class, IEventObject;

        void Insert<T>(T value) where T : class, IEventObject;

        void InsertMany<T>(IList<T> values) where T : class, IEventObject;

        void Delete<T>(T value) where T : class, IEventObject;

        void DeleteAll<T>() where T : class, IEventObject;

        /// <summary>
        /// Both selectors pick string members of T; the result pairs a string with a long count.
        /// </summary>
        List<Tuple<string, long>> GetCounts<T>(Expression<Func<T, string>> filterSelector, string filterValue, Expression<Func<T, string>> countSelector) where T : class, IEventObject;
    }
}
