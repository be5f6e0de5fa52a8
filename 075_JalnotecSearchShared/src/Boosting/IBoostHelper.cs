/*
 * Declares a dependency-registered helper that looks up search boosts by entity type and query,
 * supplies a field prefix, and adjusts a field name's case against a given type.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Search.Shared.Boosting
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
