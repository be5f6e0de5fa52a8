/*
 * Declares single and collection persona lookups that share one parameter type, plus setting a
 * persona through its own parameter object.
 */
using System.Collections.Generic;
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Core.Context.Services
{
    public interface IPersonaService : IDependency
    {
        PersonaDto GetPersona(GetPersonaParameter parameter);

        ICollection<PersonaDto> GetPersonas(GetPersonaParameter parameter);

        void SetPersona(SetPersonaParameter parameter);
    }
}
