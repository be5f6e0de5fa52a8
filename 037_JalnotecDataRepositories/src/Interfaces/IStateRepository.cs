/*
 * State repository contract that adds lookups of a single State by abbreviation, or by name
 * through two separate methods.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IStateRepository : IRepository<State>
    {
        State GetStateByName(string name);

        State GetByAbbreviation(string abbreviation);

        State GetByName(string name);
    }
}
