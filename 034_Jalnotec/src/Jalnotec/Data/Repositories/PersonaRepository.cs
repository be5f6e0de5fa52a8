/*
 * Works out which personas are active at a given time and which is the default, applying one date
 * filter both to cached PersonaDto lists and to database entities. The default comes from the
 * personas active now: the first flagged IsDefault, else the lowest Sequence, and it throws when
 * none are active. GetDefault then loads the Persona entity for that id.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Core.Plugins.DependencyInjection;

namespace Jalnotec.Data.Repositories
{
    public class PersonaRepository : Repository<Persona>, IPersonaRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public PersonaRepository(IEntityCacheManager entityCacheManager)
        {
            EntityCacheManager = entityCacheManager;
        }

        public virtual Persona GetDefault()
        {
            return Get(GetCachedDefault().Id);
        }

        public IList<Persona> GetActivePersonas(DateTimeOffset asOf)
        {
            // Include loads each persona's rule clauses through RuleManager; the results are cast
            // back to Persona because the shared filter works on IPersona.
            return GetActivePersonas(GetTableAsNoTracking()
                .Include<Persona, ICollection<RuleClause>>(o => o.RuleManager.RuleClauses), asOf)
                .Cast<Persona>()
                .ToList();
        }

        public PersonaDto GetCachedDefault()
        {
            // The time comes from DateTimeProvider.Current, so a persona flagged IsDefault but not
            // active now is passed over.
            return GetDefaultPersona(GetCachedActivePersonas(DateTimeProvider.Current.Now));
        }

        public IEnumerable<PersonaDto> GetCachedActivePersonas(DateTimeOffset asOf)
        {
            return GetActivePersonas(GetCachedPersonas(), asOf)
                .Cast<PersonaDto>();
        }

        public IEnumerable<PersonaDto> GetCachedPersonas()
        {
            return EntityCacheManager.GetEntityListCacheValue<Persona, PersonaDto>();
        }

        protected virtual PersonaDto GetDefaultPersona(IEnumerable<PersonaDto> personaQuery)
        {
            // An IsDefault persona wins; otherwise the lowest Sequence is taken, sorted here
            // whatever order the input has.
            var persona = personaQuery.FirstOrDefault(w => w.IsDefault) ?? personaQuery.OrderBy(p => p.Sequence).FirstOrDefault();
            if (persona == null)
            {
                throw new InvalidOperationException("There are currently no Personas defined in the database.");
            }

            return persona;
        }

        protected virtual IEnumerable<IPersona> GetActivePersonas(IEnumerable<IPersona> personaQuery, DateTimeOffset asOf)
        {
            // The window includes ActivateOn and excludes DeactivateOn: asOf equal to ActivateOn
            // matches, asOf equal to DeactivateOn does not, and a null DeactivateOn never ends.
            return personaQuery.Where(o => o.ActivateOn <= asOf && (!o.DeactivateOn.HasValue || o.DeactivateOn > asOf))
                .OrderBy(o => o.Sequence);
        }
    }
}
