/*
 * Country repository contract that adds one lookup of a single Country by its name.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICountryRepository : IRepository<Country>
    {
        Country GetCountryByName(string name);
    }
}
