/*
 * Works out which personas apply to the current request and stores the chosen persona ids,
 * comma-separated, in the "SetContextPersonaIds" cookie. GetPersonas tries a persona named in the
 * query string, then personas whose ids come from the cookie, and adds the cached default persona
 * when it is missing. It asks the rules engine only when neither source gave a persona and no
 * valid CMS signature is present. SetPersona picks personas by force, by rules, by one id or by a
 * list of ids, falls back to the default, and then writes the cookie. Whether a persona is active
 * is judged against DateTimeProvider.Current.Now.
 */
namespace Jalnotec.Plugins.Context.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.CurrentLocationProvider;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;

    public class PersonaService : IPersonaService, IDependency
    {
        /// <summary>
        /// Thrown by SetPersona when neither the requested personas nor a default persona can be
        /// found.
        /// </summary>
        public const string PersonaNotFound = "The PersonaId specified was not found.";
        public const int CookieExpirationDays = 30;

        protected readonly IAuthenticationService AuthenticationService;
        /// <summary>
        /// Each Lazy dependency is created only when its Value is first read, so the location
        /// provider factory is touched only when some persona rule needs a location.
        /// </summary>
        protected readonly Lazy<ICookieManager> CookieManager;
        protected readonly Lazy<ICurrentLocationProviderFactory> CurrentLocationProviderFactory;
        protected readonly Lazy<IRulesEngine> RulesEngine;
        protected readonly Lazy<IContentModeProvider> ContentModeProvider;

        public PersonaService(IAuthenticationService authenticationService, Lazy<ICurrentLocationProviderFactory> currentLocationProviderFactory, Lazy<IRulesEngine> rulesEngine, Lazy<ICookieManager> cookieManager, Lazy<IContentModeProvider> contentModeProvider)
        {
            this.AuthenticationService = authenticationService;
            this.CookieManager = cookieManager;
            this.CurrentLocationProviderFactory = currentLocationProviderFactory;
            this.RulesEngine = rulesEngine;
            this.ContentModeProvider = contentModeProvider;
        }

        /// <summary>
        /// Returns the first entry of GetPersonas, or null when that returns null; on the
        /// query-string path this is the query persona, which is placed ahead of the default.
        /// </summary>
        public PersonaDto GetPersona(GetPersonaParameter parameter)
        {
            var personas = this.GetPersonas(parameter);
            return personas?.FirstOrDefault();
        }

        /// <summary>
        /// Returns null only when the rules engine path yields nothing and no cached default
        /// exists; on the other paths it returns a list, which may be empty under a CMS signature.
        /// </summary>
        public ICollection<PersonaDto> GetPersonas(GetPersonaParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            if (parameter.Website == null)
            {
                throw new ArgumentNullException("Website");
            }

            var repository = parameter.UnitOfWork.GetTypedRepository<IPersonaRepository>();

            var personas = new List<PersonaDto>();

            // A valid query-string persona replaces the cookie personas entirely rather than being
            // merged with them.
            var personaFromQuery = this.GetPersonaFromQueryString(repository, parameter);
            if (personaFromQuery != null)
            {
                personas.Add(personaFromQuery);
            }
            else
            {
                var currentPersonas = this.GetPersonasFromCookie(repository, parameter)?.ToList() ?? new List<PersonaDto>();
                personas = currentPersonas;
            }

            // Taken before the default is appended, so a default alone does not count as found:
            // with an empty cookie and a default present, the code still goes on to the rules
            // engine.
            var personaFound = personas.Any();

            var defaultPersona = repository.GetCachedDefault();

            if (defaultPersona != null && !personas.Any(o => o.Id == defaultPersona.Id))
            {
                personas.Add(defaultPersona);
            }

            // With a valid CMS signature the rules engine is never run and the cookie is never
            // rewritten, even if the list holds only the default or nothing at all.
            if (this.ContentModeProvider.Value.HasValidCmsSignature || personaFound)
            {
                return personas;
            }

            var rulesEnginePersonas = this.GetPersonasFromRulesEngine(repository, parameter, null) ?? new List<PersonaDto>();
            if (defaultPersona != null && !rulesEnginePersonas.Any(o => o.Id == defaultPersona.Id))
            {
                rulesEnginePersonas.Add(defaultPersona);
            }

            // Ordering by IsDefault puts non-default personas (false) before the default; for
            // example, matches A with Sequence 2 and B with Sequence 1, plus default D, become B,
            // A, D. Take(50) caps how many ids reach the cookie.
            personas = rulesEnginePersonas.OrderBy(o => o.IsDefault).ThenBy(o => o.Sequence).Take(50).ToList();

            // This is empty only when no rule matched and no default exists; in that case nothing
            // is written to the cookie.
            if (personas.Any())
            {
                this.AddPersonasCookie(personas.Select(o => o.Id));
                return personas;
            }

            return null;
        }

        public void SetPersona(SetPersonaParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            var repository = parameter.UnitOfWork.GetTypedRepository<IPersonaRepository>();

            var personas = new List<PersonaDto>();

            // Force looks up PersonaId among the cached personas without the active-date check
            // that the id branches apply.
            if (parameter.Force)
            {
                var persona = repository.GetCachedPersonas().FirstOrDefault(o => o.Id == parameter.PersonaId.Value);
                if (persona != null)
                {
                    personas.Add(persona);
                }
            }
            else if (parameter.RunRulesEngine)
            {
                // The rules engine gets the user, bill-to, ship-to and IP from the set parameter;
                // the four trailing constructor arguments are passed as null.
                var getPersonaParameter = new GetPersonaParameter(parameter.UnitOfWork, parameter.Website, parameter.UserProfile, parameter.BillTo, parameter.ShipTo, parameter.ClientIp, null, null, null, null);
                personas = this.GetPersonasFromRulesEngine(repository, getPersonaParameter, null)?.ToList() ?? new List<PersonaDto>();
            }
            else if (parameter.PersonaId.HasValue)
            {
                var persona = CheckIfPersonaIsActive(repository.GetCachedPersonas().FirstOrDefault(o => o.Id == parameter.PersonaId.Value));
                if (persona != null)
                {
                    personas.Add(persona);
                }
            }
            else if (parameter.PersonaIds != null)
            {
                // Each id is looked up and checked on its own, and unknown or inactive ids are
                // skipped; a repeated id adds the persona twice.
                foreach (var personaId in parameter.PersonaIds)
                {
                    var persona = CheckIfPersonaIsActive(repository.GetCachedPersonas().FirstOrDefault(o => o.Id == personaId));
                    if (persona != null)
                    {
                        personas.Add(persona);
                    }
                }
            }

            // The default is used whenever the chosen branch produced nothing, including when no
            // flag and no id was given.
            if (!personas.Any())
            {
                var persona = repository.GetCachedDefault();
                if (persona != null)
                {
                    personas.Add(persona);
                }
            }

            if (!personas.Any())
            {
                throw new InvalidOperationException(PersonaNotFound);
            }

            // The same ordering and 50-entry cap as in GetPersonas, so both paths write the cookie
            // in the same order.
            this.AddPersonasCookie(personas.OrderBy(o => o.IsDefault).ThenBy(o => o.Sequence).Take(50).Select(o => o.Id));
        }

        protected virtual void AddPersonasCookie(IEnumerable<Guid> personaIds)
        {
            // The ids are joined with commas, so two personas are stored as "id1,id2".
            this.CookieManager.Value.Add("SetContextPersonaIds", string.Join(",", personaIds), null);
        }

        protected virtual PersonaDto GetPersonaFromQueryString(IPersonaRepository repository, GetPersonaParameter parameter)
        {
            // Matches the first cached persona whose name equals the query value, ignoring case;
            // an inactive match becomes null.
            var persona = parameter.QueryStringPersona == null ? null : repository.GetCachedPersonas().FirstOrDefault(o => o.Name.EqualsIgnoreCase(parameter.QueryStringPersona));
            return this.CheckIfPersonaIsActive(persona);
        }

        protected virtual List<PersonaDto> GetPersonasFromCookie(IPersonaRepository repository, GetPersonaParameter parameter)
        {
            // The cookie value is tested with Contains against each cached persona's Id, so
            // unknown ids are silently ignored.
            var personas = parameter.CookiePersona == null ? null : repository.GetCachedPersonas().Where(o => parameter.CookiePersona.Contains(o.Id));
            // Under a valid CMS signature the active-date check is skipped, so inactive personas
            // named in the cookie are kept.
            var currentPersonas = this.ContentModeProvider.Value.HasValidCmsSignature ? personas : personas?.Select(this.CheckIfPersonaIsActive);
            return currentPersonas?.Where(o => o != null).OrderBy(o => o.IsDefault).ThenBy(o => o.Sequence).ToList();
        }

        /// <summary>
        /// Returns the first rules-engine persona, or currentPersona when no rule matched.
        /// </summary>
        protected virtual PersonaDto GetPersonaFromRulesEngine(IPersonaRepository repository, GetPersonaParameter parameter, PersonaDto currentPersona)
        {
            var personas = this.GetPersonasFromRulesEngine(repository, parameter, currentPersona);
            return personas?.FirstOrDefault();
        }

        protected virtual List<PersonaDto> GetPersonasFromRulesEngine(IPersonaRepository repository, GetPersonaParameter parameter, PersonaDto currentPersona)
        {
            // Only personas active at the current time are evaluated.
            var personas = repository.GetActivePersonas(DateTimeProvider.Current.Now);
            var ruleObjects = new List<object>
            {
                parameter.UserProfile,
                parameter.ShipTo
            };

            // A location is resolved only when some rule clause uses a LocationDto criteria object
            // or Distance criteria. A signed-in user gets the website's configured Location
            // provider, while a guest gets "ByIp". The location is appended after UserProfile and
            // ShipTo in the objects given to the rules engine.
            if (personas.Any(p => p.RuleManager != null && p.RuleManager.RuleClauses.Any(rc => rc.CriteriaObject == "LocationDto" || rc.CriteriaType.EqualsIgnoreCase("Distance"))))
            {
                var locationProvider = parameter.UserProfile != null ? Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.SiteConfigurations.ProvidersSettings>(parameter.Website.Id).Location : "ByIp";
                ruleObjects.Add(this.CurrentLocationProviderFactory.Value.GetCurrentLocationProvider(locationProvider).GetCurrentLocation(parameter.UserProfile, parameter.BillTo, parameter.ShipTo, parameter.ClientIp));
            }

            // A persona with both AutoAssignGuestUser and FavorProducts set is dropped unless it
            // has rule clauses. Because && short-circuits, Execute is not called for dropped
            // personas.
            personas = personas.Where(p => (!p.AutoAssignGuestUser || !p.FavorProducts || (p.RuleManager?.RuleClauses != null && p.RuleManager.RuleClauses.Any())) && this.RulesEngine.Value.Execute(p, ruleObjects)).OrderBy(o => o.IsDefault).ThenBy(o => o.Sequence).ToArray();
            if (!personas.Any())
            {
                // When nothing matches, the caller's current persona is returned as a one-item
                // list, or null if there is none.
                return currentPersona == null ? null : new List<PersonaDto>() { currentPersona };
            }

            return personas.Select(o => new PersonaDto(o)).ToList();
        }

        protected virtual PersonaDto CheckIfPersonaIsActive(PersonaDto persona)
        {
            // Active means ActivateOn is strictly before now and now is strictly before
            // DeactivateOn, and a missing DeactivateOn means there is no end date. A persona whose
            // ActivateOn equals now is therefore not yet active.
            if (persona != null && persona.ActivateOn < DateTimeProvider.Current.Now && DateTimeProvider.Current.Now < persona.DeactivateOn.GetValueOrDefault(DateTimeOffset.MaxValue))
            {
                return persona;
            }

            return null;
        }
    }
}
