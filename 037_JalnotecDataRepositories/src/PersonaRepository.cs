/*
 * Resolves personas that are active at a given time, both from the database and from the entity
 * cache. Active personas are ordered by Sequence. The default persona is the first cached active
 * one flagged IsDefault, or failing that the one with the lowest Sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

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
            var cachedValue = GetCachedDefault();
            return Get(cachedValue.Id);
        }

        public IList<Persona> GetActivePersonas(DateTimeOffset asOf)
        {
            // Rule clauses are included so each returned persona carries its RuleManager clauses.
            // Because the query is passed as IEnumerable<IPersona>, the filter runs in memory.
            return GetActivePersonas(this.GetTableAsNoTracking().Include(o => o.RuleManager.RuleClauses), asOf).Cast<Persona>().ToList();
        }

        public PersonaDto GetCachedDefault()
        {
            // The default is chosen only among personas active at the current provider time, so
            // one whose window has closed can't be the default.
            var personaQuery = GetCachedActivePersonas(DateTimeProvider.Current.Now);
            return GetDefaultPersona(personaQuery);
        }

        public IEnumerable<PersonaDto> GetCachedActivePersonas(DateTimeOffset asOf)
        {
            return GetActivePersonas(GetCachedPersonas(), asOf).Cast<PersonaDto>(); 
        }

        public IEnumerable<PersonaDto> GetCachedPersonas()
        {
            return EntityCacheManager.GetEntityListCacheValue<Persona, PersonaDto>();
        }

        protected virtual PersonaDto GetDefaultPersona(IEnumerable<PersonaDto> personaQuery)
        {
            // Without an IsDefault flag, the persona with the lowest Sequence is used. An empty
            // active set throws.
            var defaultPersona = personaQuery.FirstOrDefault(o => o.IsDefault) ?? personaQuery.OrderBy(p => p.Sequence).FirstOrDefault();

            if (defaultPersona == null)
            {
                throw new InvalidOperationException("There are currently no Personas defined in the database.");
            }

            return defaultPersona;
        }

        protected virtual IEnumerable<IPersona> GetActivePersonas(IEnumerable<IPersona> personaQuery, DateTimeOffset asOf)
        {
            // A persona is active when ActivateOn is at or before asOf and DeactivateOn is null or
            // after asOf. For example, ActivateOn at 09:00 and DeactivateOn at 17:00 count as
            // active at 09:00 but not at 17:00.
            return personaQuery.Where(
                o => o.ActivateOn <= asOf
                     && (o.DeactivateOn == null || o.DeactivateOn > asOf)).OrderBy(o => o.Sequence);
        }
    }
}
