/*
 * Looks up a State by name, by abbreviation, or by either. Each method first searches
 * GetTableLocal() with case-insensitive matching, and only when that finds nothing queries
 * GetTable() using plain equality.
 */
using System;
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class StateRepository : Repository<State>, IStateRepository
    {
        public State GetStateByName(string name)
        {
            // Either the name or the abbreviation may match, and the first hit wins.
            return GetTableLocal()
                       .FirstOrDefault(
                           c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase)
                               || c.Abbreviation.Equals(name, StringComparison.OrdinalIgnoreCase))
                   ?? GetTable().FirstOrDefault(c => c.Name == name || c.Abbreviation == name);
        }

        public State GetByAbbreviation(string abbreviation)
        {
            return GetTableLocal().FirstOrDefault(c => c.Abbreviation.Equals(abbreviation, StringComparison.OrdinalIgnoreCase))
                ?? GetTable().FirstOrDefault(c => c.Abbreviation == abbreviation);
        }

        public State GetByName(string name)
        {
            return GetTableLocal().FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                ?? GetTable().FirstOrDefault(c => c.Name == name);
        }
    }
}
