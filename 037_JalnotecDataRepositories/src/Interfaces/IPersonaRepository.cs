/*
 * Persona repository contract for the default persona and for persona lists. GetActivePersonas and
 * its cached counterpart take a DateTimeOffset, so activity is judged at a moment the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IPersonaRepository : IRepository<Persona>
    {
        Persona GetDefault();

        IList<Persona> GetActivePersonas(DateTimeOffset asOf);

        PersonaDto GetCachedDefault();

        IEnumerable<PersonaDto> GetCachedActivePersonas(DateTimeOffset asOf);

        IEnumerable<PersonaDto> GetCachedPersonas();
    }
}
