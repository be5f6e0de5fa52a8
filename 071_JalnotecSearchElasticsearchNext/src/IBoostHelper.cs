/*
 * Looks up search boosts by entity type, or by entity type and query. The boost value is nullable,
 * so null can stand for no boost. It also supplies a field prefix and adjusts a field name's case
 * for a type.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Search.ElasticsearchNext
{
    public interface IBoostHelper : IDependency
    {
        string GetFieldPrefix();

        List<ISearchBoost> GetSearchBoosts(string entityType);

        ISearchBoost GetSearchBoost(string entityType, string query);

        float? GetBoostValue(string entityType, string query);

        string FixFieldCase(Type type, string field);
    }
}
