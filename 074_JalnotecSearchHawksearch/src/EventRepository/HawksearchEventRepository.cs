/*
 * Implements the event repository interfaces without storing anything. Lookups return null,
 * inserts and deletes do nothing, and count queries return an empty list. The attribute links the
 * class to the SearchIndexerName setting of the general search group with the value "Hawksearch".
 */
namespace Jalnotec.Search.Hawksearch.EventRepository
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [DependencySystemSetting("SearchGeneral", nameof(SearchGeneralSettings.SearchIndexerName),
        "Hawksearch")]
    public sealed class HawksearchEventRepository : IEventRepository, IThirdPartySearchEventRepository
    {
        /// <summary>
        /// T is constrained to a class, so default(T) is null and callers get null for every id.
        /// </summary>
        public T GetById<T>(Guid id) where T : class, IEventObject
        { return default(T); }

        public void Insert<T>(T value) where T : class, IEventObject
        { }

        public void InsertMany<T>(IList<T> values) where T : class, IEventObject
        { }

        public void Delete<T>(T value) where T : class, IEventObject
        { }

        public void DeleteAll<T>() where T : class, IEventObject
        { }

        /// <summary>
        /// Returns a new empty list, so callers that group or sum the counts see no rows rather
        /// than null.
        /// </summary>
        public List<Tuple<string, long>> GetCounts<T>(Expression<Func<T, string>> filterSelector, string filterValue, Expression<Func<T, string>> countSelector) where T : class, IEventObject
        { return new List<Tuple<string, long>>(); }
    }
}
