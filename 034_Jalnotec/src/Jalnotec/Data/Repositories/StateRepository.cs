/*
 * Finds a State by name, abbreviation or either, searching GetTableLocal first and querying
 * GetTable only when nothing matched there; each method returns null if neither source matches.
 */
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class StateRepository : Repository<State>, IStateRepository
    {
        public State GetStateByName(string name)
        {
            // Either field may match, so one input string works as a full name or an abbreviation;
            // the first match is returned.
            State stateDto = GetTableLocal().FirstOrDefault(c => c.Name == name || c.Abbreviation == name);
            if (stateDto == null)
            {
                // Reached only when the local search found nothing, and uses the same predicate.
                stateDto = GetTable().FirstOrDefault(c => c.Name == name || c.Abbreviation == name);
            }

            return stateDto;
        }

        public State GetByAbbreviation(string abbreviation)
        {
            State stateDto = GetTableLocal().FirstOrDefault(c => c.Abbreviation == abbreviation);
            if (stateDto == null)
            {
                stateDto = GetTable().FirstOrDefault(c => c.Abbreviation == abbreviation);
            }

            return stateDto;
        }

        public State GetByName(string name)
        {
            State stateDto = GetTableLocal().FirstOrDefault(c => c.Name == name);
            if (stateDto == null)
            {
                stateDto = GetTable().FirstOrDefault(c => c.Name == name);
            }

            return stateDto;
        }
    }
}
