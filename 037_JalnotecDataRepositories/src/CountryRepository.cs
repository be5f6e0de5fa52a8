/*
 * Finds the first country whose name or abbreviation matches the given text, ignoring case, and
 * returns null when nothing matches.
 */
using System;
using System.Linq;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class CountryRepository : Repository<Country>, ICountryRepository
    {
        public Country GetCountryByName(string name)
        {
            return GetTable().FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase) || c.Abbreviation.Equals(name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
